using Branelor.Usb;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Branelor.Usb
{
	public class CPathIdentDeviceNet : CBelneVia
	{
		unsafe CPathIdentDevice *m_pPathIdentDevice;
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
            // Same units as CNF_GenDeviceNet.Set_Values: frequency in 0.1 Hz steps, amplitude as
            // value/10000.
            uint error = Module1.bzd(this.m_pPathIdentDevice, frequency, amplitude);
            base.ThrowCUsbExceptionNetOnError(error);
		}

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
				base.Dispose(disposing);
			else
				base.Dispose(false);
		}
	}
}
