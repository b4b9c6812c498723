/*
 * A thin function wrapper with no members of its own; construction and disposal both go straight
 * to CBranelorUsbFunctionNet.
 */
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Runtime.ExceptionServices;

namespace Branelor.Usb
{
    public class CPPCFunctionNet : CBranelorUsbFunctionNet
    {
        public CPPCFunctionNet(CBelneVia mcsusb, CBranelorUsbFunctionPointerContainer pPPCFunctionPointerContainer)
            : base(mcsusb, pPPCFunctionPointerContainer)
        {
        }

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches pass the disposing flag to the base unchanged.
            if (disposing)
                base.Dispose(true);
            else
                base.Dispose(false);
        }
    }
}
