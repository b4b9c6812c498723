/*
 * Managed wrapper class for the native CBranelorBus_FYIExtension function on
 * CBranelorUsbFunctionNet; it adds a typed pointer field and a dispose override.
 */
using Branelor.Usb;

namespace Branelor.Usb
{
    public class CBranelorBus_FYIExtensionNet : CBranelorUsbFunctionNet
    {
        private void DestroyInstance() { }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // The finally runs despite the return, so base.Dispose(true) follows on disposing;
            // base.Dispose(false) runs only when disposing is false.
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
        private unsafe CBranelorBus_FYIExtension* m_pBranelorBusFYIExtension;
        #endregion
    }
}
