/*
 * Managed wrapper class for the native CBranelorBus_Extension function on top of
 * CBranelorUsbFunctionNet; apart from holding the typed pointer field it only overrides disposal.
 */
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using Branelor.Usb;

namespace Branelor.Usb
{
    public class CBranelorBus_ExtensionNet : CBranelorUsbFunctionNet
    {
        private void DestroyInstance() { }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // The return does not skip the finally, so disposing calls end in base.Dispose(true)
            // exactly once; the last line runs only for disposing false.
            if (disposing)
            {
                try
                {
                    this.DestroyInstance();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            base.Dispose(false);
        }

        #region Fields
        private unsafe CBranelorBus_Extension* m_pBranelorBusExtension;
        #endregion
    }
}
