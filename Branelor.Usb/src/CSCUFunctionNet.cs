/*
 * Exposes two headstage events driven by device-state setup packets from the base class. The first
 * handler added to either event subscribes DispatchDelegate to BranelorUsbDeviceStateEvent, and
 * the addDeviceStateEvent flag keeps that subscription to a single attach. DispatchDelegate keeps
 * only packets whose bRequest is 0x2E and uses wValue to choose a query. It calls
 * GetAvailableHeadstages or IsHeadstageAvailable and raises the matching event with the result.
 * Removing handlers never detaches DispatchDelegate; once no handlers remain, it finds a null
 * delegate and skips the query.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Runtime.ExceptionServices;

namespace Branelor.Usb
{
    public partial class CSCUFunctionNet : CBranelorUsbDeviceStatePushFunctionNet
    {
        public delegate void OnGetAvailableHeadstages(UInt32 AvailableHeadstages);
        private OnGetAvailableHeadstages GetAvailableHeadstagesDelegate;
        public delegate void OnIsHeadstageAvailable(UInt32 Headstage, [MarshalAs(UnmanagedType.U1)] bool available);
        private OnIsHeadstageAvailable IsHeadstageAvailableDelegate;

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public event OnGetAvailableHeadstages GetAvailableHeadstagesEvent
        {
            add
            {
                // May run on every add, but only the first call subscribes DispatchDelegate.
                AddDeviceStateEvent();
                GetAvailableHeadstagesDelegate = (OnGetAvailableHeadstages)System.Delegate.Combine(GetAvailableHeadstagesDelegate, value);
                GC.KeepAlive(this);
            }
            remove
            {
                GetAvailableHeadstagesDelegate = (OnGetAvailableHeadstages)System.Delegate.Remove(GetAvailableHeadstagesDelegate, value);
                GC.KeepAlive(this);
            }
        }

        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public void raise_GetAvailableHeadstagesEvent(UInt32 AvailableHeadstages)
        {
            // The field is read once, so a concurrent remove cannot leave a null delegate.
            OnGetAvailableHeadstages del = GetAvailableHeadstagesDelegate;
            if (del != null)
                del(AvailableHeadstages);

            GC.KeepAlive(this);
        }

        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Usage", "CA2214:DoNotCallOverridableMethodsInConstructors")]
        public event OnIsHeadstageAvailable IsHeadstageAvailableEvent
        {
            add
            {
                // Uses the same one-time hookup as GetAvailableHeadstagesEvent, so subscribing to
                // either event turns on dispatch for both.
                AddDeviceStateEvent();
                IsHeadstageAvailableDelegate = (OnIsHeadstageAvailable)System.Delegate.Combine(IsHeadstageAvailableDelegate, value);
                GC.KeepAlive(this);
            }
            remove
            {
                IsHeadstageAvailableDelegate = (OnIsHeadstageAvailable)System.Delegate.Remove(IsHeadstageAvailableDelegate, value);
                GC.KeepAlive(this);
            }
        }

        [System.Runtime.CompilerServices.SpecialNameAttribute()]
        public void raise_IsHeadstageAvailableEvent(UInt32 Headstage, [MarshalAs(UnmanagedType.U1)] bool available)
        {
            OnIsHeadstageAvailable del = IsHeadstageAvailableDelegate;
            if (del != null)
                del(Headstage, available);

            GC.KeepAlive(this);
        }

        /// <summary>
        /// Set once DispatchDelegate is subscribed to BranelorUsbDeviceStateEvent and never reset,
        /// so later adds do not subscribe it a second time.
        /// </summary>
        private bool addDeviceStateEvent;
        private void AddDeviceStateEvent()
        {
            if (!addDeviceStateEvent)
            {
                BranelorUsbDeviceStateEvent += new OnBranelorUsbDeviceState(DispatchDelegate);
                addDeviceStateEvent = true;
            }
        }

        public CSCUFunctionNet(CBelneVia mcsusb, CBranelorUsbFunctionPointerContainer pSCUFunctionPointerContainer)
            : base(mcsusb, pSCUFunctionPointerContainer)
        {
            addDeviceStateEvent = false;
        }

        /// <summary>
        /// Receives every decoded setup packet from the base event and turns the relevant ones into
        /// headstage events.
        /// </summary>
        private void DispatchDelegate(usbSetupPacket_t usbRequest)
        {
                // Packets with any other bRequest are ignored, whatever their wValue.
                if (usbRequest.bRequest != 0x2E)
                {
                    return;
                }

                switch (usbRequest.wValue)
                {
                    case 0x90:
                        {
                            // The device query runs only when a handler is listening; with no
                            // handlers the packet is dropped without calling
                            // GetAvailableHeadstages.
                            if (GetAvailableHeadstagesDelegate != null)
                            {
                                UInt32 AvailableHeadstages = GetAvailableHeadstages();
                                raise_GetAvailableHeadstagesEvent(AvailableHeadstages);
                            }
                        }
                        break;
                    case 0x98:
                        {
                            if (IsHeadstageAvailableDelegate != null)
                            {
                                // wIndex selects the headstage. For example, a packet with
                                // bRequest 0x2E, wValue 0x98 and wIndex 3 calls
                                // IsHeadstageAvailable(3) and raises the event with 3 and that
                                // result.
                                UInt32 Headstage = usbRequest.wIndex;
                                bool available = IsHeadstageAvailable(Headstage);
                                raise_IsHeadstageAvailableEvent(Headstage, available);
                            }
                        }
                        break;
                    // Other wValue codes under bRequest 0x2E are ignored.
                    default:
                        {
                        }
                        break;
                }
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Forwards the disposing flag unchanged and releases nothing of its own here.
            if (disposing)
                base.Dispose(true);
            else
                base.Dispose(false);
        }
    }
}
