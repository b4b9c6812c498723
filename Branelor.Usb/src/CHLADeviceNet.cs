namespace Branelor.Usb
{
	/// <summary>
	/// Communication's class to the MEA amplifier device.
	/// </summary>
	public class CHLADeviceNet : CRoboDeviceNet
	{
		#region Members
		/// <summary>
		/// Pointer to the C++ object.
		/// </summary>
		private unsafe CHLADevice* m_HLADevice;
		#endregion

		#region Properties
		/// <summary>
		/// Gets the HLADacq object, for whole functions of the device.
		/// </summary>
		public CHLADacqNet HLADacq
		{
			get
			{
				// Returns null until the HLA Dacq object has been assigned.
				return m_pHLADacq;
			}
		}

		/// <summary>
		/// The class object of CHLADacqNet
		/// </summary>
		private CHLADacqNet m_pHLADacq = null;

		/// <summary>
		/// The class object of CSerialPortNet
		/// </summary>
		private CSerialPortNet m_pSerialPort = null;

		/// <summary>
		/// Gets the serialPort object, for the communication to the DAC
		/// </summary>
		public CSerialPortNet SerialPort
		{
			get
			{
				// Returns null until the serial port object has been assigned.
				return m_pSerialPort;
			}
		}
		#endregion
	}
}
