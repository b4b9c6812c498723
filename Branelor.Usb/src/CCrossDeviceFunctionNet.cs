/*
 * Function wrapper with no members of its own. The constructor hands the device and pointer
 * container to CBranelorUsbFunctionNet, which also does all disposal.
 */
using System.Runtime.InteropServices;

namespace Branelor.Usb
{
    public class CCrossDeviceFunctionNet : CBranelorUsbFunctionNet
    {
        public CCrossDeviceFunctionNet(CBelneVia mcsusb,
            CBranelorUsbFunctionPointerContainer pCrossDeviceFunctionPointerContainer) :
            base(mcsusb, pCrossDeviceFunctionPointerContainer)
        {
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			base.Dispose(disposing);
		}
    }
}
