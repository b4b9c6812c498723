/*
 * Function wrapper that takes a pointer container built by its caller and passes it with the
 * device to CBranelorUsbFunctionNet; it creates no native object itself.
 */
using Branelor.Usb;

namespace Branelor.Usb
{
    public class CCallezoValveControllerDeviceTesterFunctionNet : CBranelorUsbFunctionNet
    {
        private void DestroyInstance() { }
        private void FinalizeInstance() { }
        public CCallezoValveControllerDeviceTesterFunctionNet(CBelneVia mcsusb, CBranelorUsbFunctionPointerContainer pCallezoValveControllerDeviceTesterFunctionPointerContainer)
            : base(mcsusb, pCallezoValveControllerDeviceTesterFunctionPointerContainer) { }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // The return in try still runs base.Dispose(true) in the finally; base.Dispose(false)
            // runs only when disposing is false.
            if (disposing)
            {
                try 
                {
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            base.Dispose(false);
        }
    }
}
