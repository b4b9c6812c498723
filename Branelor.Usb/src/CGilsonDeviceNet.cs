/*
 * Partial device class adding SendImmediateGetResponse, which sends one command character and
 * returns the stored answer.
 */
using Branelor.Usb;

namespace Branelor.Usb
{
    public partial class CGilsonDeviceNet : CBelneVia
    {
        private void DestroyInstance() { }

        public string SendImmediateGetResponse([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U2)] char command)
        {
            // The answer is read only after the send returns; the command char crosses as one
            // 2-byte UTF-16 unit (U2).
            SendImmediate(command);
            return GetLastAnswer();
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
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

        protected unsafe CGilsonDevice* m_pGilsonDevice;
    }
}
