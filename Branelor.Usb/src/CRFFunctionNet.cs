/*
 * RF function wrapper with no members of its own. The constructor forwards the device and pointer
 * container to the base, which also handles disposal.
 */
using System.Runtime.InteropServices;

namespace Branelor.Usb
{
    public class CRFFunctionNet : CBranelorUsbFunctionNet
    {
        public CRFFunctionNet(CBelneVia mcsusb, 
            CBranelorUsbFunctionPointerContainer pRFFunctionPointerContainer) : 
            base(mcsusb, pRFFunctionPointerContainer)
        {
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			base.Dispose(disposing);
		}
    }
}
