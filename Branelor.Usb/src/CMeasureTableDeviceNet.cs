namespace Branelor.Usb
{
	/// <summary>
	/// Communication's class to the measure table device.
	/// </summary>
	public class CMeasureTableDeviceNet : CRoboDeviceNet
	{
		#region Members
		/// <summary>
		/// Pointer to the C++ object.
		/// </summary>
		private unsafe CMeasureTableDevice* m_MeasureDevice;
		#endregion

		#region CLASS-MEMBERS
		/// <summary>
		/// The MCSBUS-Sensor class.
		/// </summary>
		private CBranelorBus_SensorNet m_pSensor = null;
		#endregion

		#region Properties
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
