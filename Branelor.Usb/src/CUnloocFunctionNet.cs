/*
 * Function wrapper that adds nothing to CBranelorUsbFunctionNet. It forwards the device and
 * pointer container to the base constructor and passes disposal through unchanged.
 */
using System.Runtime.InteropServices;

namespace Branelor.Usb
{
    public class CUnloocFunctionNet : CBranelorUsbFunctionNet
    {
        public CUnloocFunctionNet(CBelneVia mcsusb,
            CBranelorUsbFunctionPointerContainer pUnloocFunctionPointerContainer) :
            base(mcsusb, pUnloocFunctionPointerContainer)
        {
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			base.Dispose(disposing);
		}
    } 
} 
