/*
 * Function wrapper whose constructor only forwards the device and pointer container to the base.
 * Dispose also defers entirely to the base.
 */
using System.Runtime.InteropServices;

namespace Branelor.Usb
{
    public class CGrapheneFunctionNet : CBranelorUsbFunctionNet
    {
        public CGrapheneFunctionNet(CBelneVia mcsusb,
            CBranelorUsbFunctionPointerContainer pGrapheneFunctionPointerContainer) :
            base(mcsusb, pGrapheneFunctionPointerContainer)
        {
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			base.Dispose(disposing);
		}
    }
}
