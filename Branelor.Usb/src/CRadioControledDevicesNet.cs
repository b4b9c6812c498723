/*
 * Forwards connect, disconnect and frequency requests to Module1 functions on m_pRadioControled.
 * Each returned error code is turned into an exception through the base class's
 * ThrowCUsbExceptionNetOnError.
 */
using Branelor.Usb;

namespace Branelor.Usb
{
	public class CRadioControledDevicesNet : CBelneVia
	{
		unsafe CRadioControledDevices *m_pRadioControled;
		public unsafe void ConnectDevice(ushort sn)
		{
			uint error = Module1.cbf(this.m_pRadioControled, sn);
			base.ThrowCUsbExceptionNetOnError(error);
		}
		public unsafe void DisConnectDevice()
		{
			uint error = Module1.cbe(this.m_pRadioControled);
			base.ThrowCUsbExceptionNetOnError(error);
		}
		public unsafe void SetFrequency(ushort frequency)
		{
			uint error = Module1.cbc(this.m_pRadioControled, frequency);
			base.ThrowCUsbExceptionNetOnError(error);
		}
	}
}
