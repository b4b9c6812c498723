/*
 * Managed wrapper class for the native CBranelorBus_VoltageMode function on
 * CBranelorUsbFunctionNet, with a typed pointer field and a dispose override.
 */
using Branelor.Usb;

namespace Branelor.Usb
{
    public class CBranelorBus_VoltageModeNet : CBranelorUsbFunctionNet
    {
        private void DestroyInstance() { }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // Returning inside try still reaches the finally, so base.Dispose(true) runs once; the
            // trailing call covers disposing false.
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
        private unsafe CBranelorBus_VoltageMode* m_pBranelorBusVoltageMode;
        #endregion
    }
}
