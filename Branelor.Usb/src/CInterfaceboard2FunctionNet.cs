/*
 * Derives from CInterfaceboardFunctionNet and adds no members. Construction and disposal pass
 * straight through that class to CBranelorUsbFunctionNet.
 */
using System.Runtime.InteropServices;

namespace Branelor.Usb
{
    public class CInterfaceboard2FunctionNet : CInterfaceboardFunctionNet
    {
        public CInterfaceboard2FunctionNet(CBelneVia mcsusb,
            CBranelorUsbFunctionPointerContainer pInterfaceboard2FunctionPointerContainer) :
            base(mcsusb, pInterfaceboard2FunctionPointerContainer)
        {
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			base.Dispose(disposing);
		}
    }
}
