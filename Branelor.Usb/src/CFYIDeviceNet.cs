namespace Branelor.Usb
{
	/// <summary>
	/// Device class exposing the FYI temperature and program functions and the sensor board.
	/// </summary>
	public class CFYIDeviceNet : CRoboDeviceNet
	{
		#region Members
		/// <summary>
		/// Pointer to the C++ object.
		/// </summary>
		private unsafe CFYIDevice* m_FYIDevice;
		#endregion

		#region Members

		#region CLASS-MEMBERS
		/// <summary>
		/// the class for the FYITemp-Function
		/// </summary>
		private CRobo_FYITemp_FunctionNet m_pFYITemp = null;

		/// <summary>
		/// the class for the FYIProgram-Functions
		/// </summary>
		private CRobo_FYIProgram_FunctionNet m_pFYIProgram = null;

		/// <summary>
		/// The MCSBUS-Sensor class.
		/// </summary>
		private CBranelorBus_SensorNet m_pSensor = null;
		#endregion
		#endregion

		#region Properties
		/// <summary>
		/// Gets the class for the FYITemp-Function.
		/// </summary>
		public CRobo_FYITemp_FunctionNet FYITemp
		{
			get
			{
				// Returns null until the FYITemp object has been assigned.
				return m_pFYITemp;
			}
		}

		/// <summary>
		/// Gets the class for the FYIProgram-Function.
		/// </summary>
		public CRobo_FYIProgram_FunctionNet FYIProgram
		{
			get
			{
				return m_pFYIProgram;
			}
		}

		/// <summary>
		/// Gets object for low level commands to the sensor test PCB.
		/// </summary>
		public CBranelorBus_SensorNet Sensor
		{
			get
			{
				// Returns null until the sensor object has been assigned.
				return m_pSensor;
			}
		}
		#endregion
	}
}
