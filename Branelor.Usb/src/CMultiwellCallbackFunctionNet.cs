/*
 * Turns device-state pushes from the base class into a typed, per-headstage plate clamp event. The
 * first subscriber attaches DispatchDelegate to BranelorUsbDeviceStateEvent, and this happens only
 * once. After that, each push with bRequest 46 and wValue 96 reads the clamp state for the
 * headstage given in wIndex. That state is then raised to every subscriber.
 */
using System;
using System.Runtime.InteropServices;

namespace Branelor.Usb
{
    public partial class CMultiwellCallbackFunctionNet : CBranelorUsbDeviceStatePushFunctionNet
    {
        public delegate void OnGetPlateClampStateByHeadstage(uint Headstage,
                                                PlateClampEnumNet plateState);
        
		public event  OnGetPlateClampStateByHeadstage GetPlateClampStateByHeadstageEvent {

			add {
				// Hooks the base event before storing the handler; removing handlers never unhooks
				// it.
				AddDeviceStateEvent();
				GetPlateClampStateByHeadstageDelegate += value;
				// Keeps this object alive until the subscription change has finished.
				GC.KeepAlive(this);
			}

			remove {
				GetPlateClampStateByHeadstageDelegate -= value;
				GC.KeepAlive(this);
			}
		}

		public void raise_GetPlateClampStateByHeadstageEvent(uint Headstage, PlateClampEnumNet plateState)
		{
			if ((GetPlateClampStateByHeadstageDelegate != null)) {
				GetPlateClampStateByHeadstageDelegate(Headstage, plateState);
			}

			GC.KeepAlive(this);
		}

        OnGetPlateClampStateByHeadstage GetPlateClampStateByHeadstageDelegate;

        /// <summary>
        /// Set after the first hook so that later adds don't attach DispatchDelegate again, which
        /// would raise the event twice per push.
        /// </summary>
        bool addDeviceStateEvent;

        void AddDeviceStateEvent()
        {
            if(!addDeviceStateEvent) {

                BranelorUsbDeviceStateEvent += new OnBranelorUsbDeviceState(DispatchDelegate);
                addDeviceStateEvent = true;
            }
        }

        public CMultiwellCallbackFunctionNet(
            CBelneVia mcsusb,
            CBranelorUsbFunctionPointerContainer pMultiwellCallbackFunctionPointerContainer)
            : base(mcsusb, pMultiwellCallbackFunctionPointerContainer)
        {
            addDeviceStateEvent = false;
        }

        void DispatchDelegate(usbSetupPacket_t usbRequest)
        {
            // Other request or value codes are ignored. With no subscribers, the clamp state is
            // not read at all.
            if((usbRequest.bRequest == 46) &&
                (usbRequest.wValue == 96) &&
                GetPlateClampStateByHeadstageDelegate != null) {

                // wIndex carries the headstage number, which is widened to uint.
                uint headstage = (uint)usbRequest.wIndex;

                PlateClampEnumNet plateState = GetPlateClampStateByHeadstage(headstage);

                raise_GetPlateClampStateByHeadstageEvent(headstage, plateState);
            }
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			base.Dispose(disposing);
		}
    } 
} 
