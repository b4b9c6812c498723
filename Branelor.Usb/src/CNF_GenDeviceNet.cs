using Branelor.Usb;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Branelor.Usb
{
	public class CNF_GenDeviceNet : CBelneVia
	{
		unsafe CNF_GenDevice *m_pNF_GenDevice;
		void ReleaseManaged()
		{
		}
        /// <summary>
        /// Set frequency and amplitude for both outputs.
        /// </summary>
        /// <param name="frequency">
        /// Frequency in tenth of hertz. 
        /// Example: 1000 results in 100.0 Hz.
        /// 10 results in 1.0 Hz, 0.1 Hz.
        /// </param>
        /// <param name="amplitude">
        /// Amplitude.
        /// Amplitude = value/10000
        /// </param>
        /// <exception cref="CUsbExceptionNet">Thrown when invalid parameters are given.</exception>
		public unsafe void Set_Values(uint frequency, uint amplitude)
		{
            // Frequency is in 0.1 Hz steps, so 500 means 50.0 Hz. Amplitude 5000 means 5000/10000
            // = 0.5.
            uint error = Module1.bxj(this.m_pNF_GenDevice, frequency, amplitude);
            // A non-zero native error code is turned into an exception instead of being returned.
            base.ThrowCUsbExceptionNetOnError(error);
		}

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Both branches simply delegate to the base class; this class frees no state of its
			// own.
			if (disposing)
				base.Dispose(disposing);
			else
				base.Dispose(false);
		}
	}
}
