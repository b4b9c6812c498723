/*
 * Turns 8-byte USB setup packets delivered by a native callback into usbSetupPacket_t objects and
 * publishes them through BranelorUsbDeviceStateEvent on a function-level wrapper. Adding a handler
 * first calls AddEventHandlerInCppClass and then adds the handler to the invocation list.
 * BranelorUsbDeviceStateCallback decodes the raw buffer and invokes whatever handlers are current
 * at that moment. raise_BranelorUsbDeviceStateEvent fires the same event with a packet the caller
 * has already built.
 */
using System;
using System.Collections.Generic;
using System.Security.Permissions;
using System.Runtime.ExceptionServices;

namespace Branelor.Usb
{
    public delegate void OnBranelorUsbDeviceState(usbSetupPacket_t request);

    /// <summary>
    /// Native-facing signature with pThis, a byte count and a pointer to the raw packet;
    /// BranelorUsbDeviceStateCallback has the same shape.
    /// </summary>
    internal delegate void OnBranelorUsbDeviceStateCallback(IntPtr pThis, UInt32 size, IntPtr buffer);
    /// <summary>
    /// Device state changed event parameter containing the request.
    /// </summary>
    public class usbSetupPacket_t
    {
        public usbSetupPacket_t()
        {
        }

        /// <summary>
        /// Fields follow the standard USB setup packet in wire order: two single bytes, then three
        /// 2-byte words.
        /// </summary>
        public byte bmRequestType;
        public byte bRequest;
        public ushort wValue;
        public ushort wIndex;
        public ushort wLength;
    }

    public partial class CBranelorUsbDeviceStatePushFunctionNet : CBranelorUsbFunctionNet
    {
        private OnBranelorUsbDeviceStateCallback OnBranelorUsbDeviceStateDelegate;
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public event OnBranelorUsbDeviceState BranelorUsbDeviceStateEvent
        {
            add
            {
                // Runs on every add, including repeated ones, before the handler is combined.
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

        protected CBranelorUsbDeviceStatePushFunctionNet(CBelneVia mcsusb, CBranelorUsbFunctionPointerContainer pDevice)
            : base(mcsusb, pDevice)
        {
            OnBranelorUsbDeviceStateDelegate = null;
        }

        unsafe void BranelorUsbDeviceStateCallback(IntPtr pThis, UInt32 size, IntPtr buffer)
        {
            usbSetupPacket_t usbRequest = new usbSetupPacket_t();

                // A setup packet is exactly 8 bytes, so any other size is dropped without decoding
                // or raising the event.
                if (size != 8)
                {
                    return;
                }
                _USB_DEFAULT_PIPE_SETUP_PACKET* packet = (_USB_DEFAULT_PIPE_SETUP_PACKET*)buffer.ToPointer();
                usbRequest.bmRequestType = *(Byte*)(packet);
                usbRequest.bRequest = *((Byte*)packet + 1);
                // Pointer steps here are in 2-byte units, so UInt16* + 1, + 2 and + 3 read byte
                // offsets 2, 4 and 6. Bytes 2-3 become wValue, 4-5 become wIndex and 6-7 become
                // wLength, each read in the host's byte order.
                usbRequest.wValue = *((UInt16*)packet + 1);
                usbRequest.wIndex = *((UInt16*)packet + 2);
                usbRequest.wLength = *((UInt16*)packet + 3);

                // Copying the field to a local means the delegate that is tested for null is the
                // same one that gets invoked.
                OnBranelorUsbDeviceState del = this._BranelorUsbDeviceStateEvent;
                if ((del != null))
                {
                    del(usbRequest);
                }
            GC.KeepAlive(this);
        }
    }
}
