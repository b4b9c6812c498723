/*
 * Device class that exposes a CBranelorBus_VoltageModeNet through a read-only property; InitCont
 * creates that wrapper on this device.
 */
using Branelor.Usb;

namespace Branelor.Usb
{
    public class CFluidControlDeviceNet : CBelneVia
    {
        private void DestroyInstance() { }
        public CBranelorBus_VoltageModeNet BranelorBus_VoltageMode
        {
            get
            {
                // Returns null until InitCont has run; each InitCont call replaces the wrapper
                // with a new one.
                return m_pBranelorBus_VoltageModeNet;
            }
        }

        void InitCont()
        {
            m_pBranelorBus_VoltageModeNet = new CBranelorBus_VoltageModeNet(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // The return does not skip the finally, so base.Dispose(true) runs once; the last line
            // covers disposing false.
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

        unsafe private CFluidControlDevice* m_pFluidControlDevice;

        private CBranelorBus_VoltageModeNet m_pBranelorBus_VoltageModeNet;
    }
}
