/*
 * USB device configuration function wrapper with no members of its own. The device and pointer
 * container go to the base constructor, and Dispose forwards its flag to the base.
 */
using System.Runtime.InteropServices;

namespace Branelor.Usb
{
    public class CUsbDeviceConfigurationFunctionNet: CBranelorUsbFunctionNet
    {
        public CUsbDeviceConfigurationFunctionNet(
            CBelneVia mcsusb, 
            CBranelorUsbFunctionPointerContainer pUsbDeviceConfigurationFunctionPointerContainer) : 
            base(mcsusb, pUsbDeviceConfigurationFunctionPointerContainer)
        {
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			base.Dispose(disposing);
		}
    }
}
