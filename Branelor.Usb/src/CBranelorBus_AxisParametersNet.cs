/*
 * Managed wrapper class for the native CBranelorBus_AxisParameters function, built on
 * CBranelorUsbFunctionNet; its only own behaviour is the dispose path.
 */
using Branelor.Usb;

namespace Branelor.Usb
{
    public class CBranelorBus_AxisParametersNet : CBranelorUsbFunctionNet
    {
        private void DestroyInstance() { }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Returning from try still runs the finally, so a disposing call ends in a single
            // base.Dispose(true); base.Dispose(false) runs only when disposing is false.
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
        private unsafe CBranelorBus_AxisParameters* m_pBranelorBusAxisParameters;
        #endregion
    }
}
