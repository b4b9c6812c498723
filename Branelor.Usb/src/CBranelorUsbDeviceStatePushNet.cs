/*
 * Device-level counterpart of the function wrapper's state push. An 8-byte USB setup packet
 * arriving through the native callback is decoded into usbSetupPacket_t and passed to
 * BranelorUsbDeviceStateEvent handlers. Adding a handler first calls AddEventHandlerInCppClass.
 * raise_BranelorUsbDeviceStateEvent lets managed code fire the event with a packet it built
 * itself.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Security.Permissions;

namespace Branelor.Usb
{
    public partial class CBranelorUsbDeviceStatePushNet : CBelneVia
    {
        private OnBranelorUsbDeviceStateCallback OnBranelorUsbDeviceStateDelegate;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public event OnBranelorUsbDeviceState BranelorUsbDeviceStateEvent
        {
            add
            {
                // Called on each add, not only the first, before the handler is combined.
                AddEventHandlerInCppClass();
                _BranelorUsbDeviceStateEvent = (OnBranelorUsbDeviceState)System.Delegate.Combine(_BranelorUsbDeviceStateEvent, value);
                GC.KeepAlive(this);
            }
            remove
            {
                _BranelorUsbDeviceStateEvent = (OnBranelorUsbDeviceState)System.Delegate.Remove(_BranelorUsbDeviceStateEvent, value);
                GC.KeepAlive(this);
            }
        }

        private OnBranelorUsbDeviceState _BranelorUsbDeviceStateEvent;

        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public void raise_BranelorUsbDeviceStateEvent(usbSetupPacket_t request)
        {
                OnBranelorUsbDeviceState del = this._BranelorUsbDeviceStateEvent;
                if ((del != null))
                {
                    del(request);
                }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Takes only the pointer container, which is passed straight to the CBelneVia base.
        /// </summary>
        protected CBranelorUsbDeviceStatePushNet(CBranelorUsbPointerContainer pDevice)
            : base(pDevice)
        {
            OnBranelorUsbDeviceStateDelegate = null;
        }

        unsafe void BranelorUsbDeviceStateCallback(IntPtr pThis, UInt32 size, IntPtr buffer)
        {
            usbSetupPacket_t usbRequest = new usbSetupPacket_t();
                // Any size other than 8 means the buffer is not a full setup packet, so nothing is
                // decoded or raised.
                if (size != 8)
                {
                    return;
                }
                _USB_DEFAULT_PIPE_SETUP_PACKET* packet = (_USB_DEFAULT_PIPE_SETUP_PACKET*)buffer.ToPointer();
                usbRequest.bmRequestType = *(Byte*)(packet);
                usbRequest.bRequest = *((Byte*)packet + 1);
                // Offsets count in UInt16 units, so + 1 is byte 2: wValue comes from bytes 2-3,
                // wIndex from 4-5 and wLength from 6-7.
                usbRequest.wValue = *((UInt16*)packet + 1);
                usbRequest.wIndex = *((UInt16*)packet + 2);
                usbRequest.wLength = *((UInt16*)packet + 3);

                // The handler list is read once into a local, and that local is both null-checked
                // and invoked.
                OnBranelorUsbDeviceState del = this._BranelorUsbDeviceStateEvent;
                if ((del != null))
                {
                    del(usbRequest);
                }
            GC.KeepAlive(this);
        }
    }
}
