using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using Branelor.Usb;

namespace Branelor.Usb
{
    /// <summary>
    /// Wrapper around a native bus object. On dispose, the local cleanup runs before the base
    /// releases shared resources.
    /// </summary>
    public class CBranelorBusNet : CBranelorUsbFunctionNet
    {
        private void DestroyInstance() { }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
        {
            // DestroyInstance runs first inside the try, and the finally still calls
            // base.Dispose(true) if it throws.
            if (A_0)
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
            try
            {
            }
            finally
            {
                base.Dispose(false);
            }
        }

        #region Fields
        private unsafe CBranelorBus* m_pBranelorBus;
        #endregion
    }
}
