using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using Branelor.Usb;

namespace Branelor.Usb
{
    /// <summary>
    /// Motor-control bus wrapper. Local cleanup runs before base disposal, and base disposal still
    /// runs if the cleanup throws.
    /// </summary>
    public class CBranelorBus_MotorControlNet : CBranelorUsbFunctionNet
    {
        private void DestroyInstance() { }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool A_0)
        {
            // A disposing call runs local cleanup first; the finally then always disposes the
            // base, even on an exception.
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
        private unsafe CBranelorBus_MotorControl* m_pBranelorBusMotorControl;
        #endregion
    }
}
