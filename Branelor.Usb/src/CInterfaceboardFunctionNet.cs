/*
 * Function wrapper that forwards its device and pointer container to the base and leaves disposal
 * there. CInterfaceboard2FunctionNet builds on it.
 */
using System.Runtime.InteropServices;

namespace Branelor.Usb
{
    public class CInterfaceboardFunctionNet : CBranelorUsbFunctionNet
    {
        public CInterfaceboardFunctionNet(CBelneVia mcsusb,
            CBranelorUsbFunctionPointerContainer pInterfaceboardFunctionPointerContainer) :
            base(mcsusb, pInterfaceboardFunctionPointerContainer)
        {
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			base.Dispose(disposing);
		}
    } 
} 
