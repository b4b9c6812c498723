namespace Branelor.Usb
{
	/// <summary>
	/// Communication's class to the HiClamp device.
	/// </summary>
	public class CHiClampDeviceNet : CRoboDeviceNet
	{
		#region Members
		/// <summary>
		/// Pointer to the C++ object.
		/// </summary>
		private unsafe CHiClampDevice* m_HiClampDevice;
		#endregion

		#region Properties
		/// <summary>
		/// Gets the RoboDacq object, for whole functions of the device.
		/// </summary>
		public CRoboDacqNet RoboDacq
		{
			get
			{
				// Returns null until the Dacq object has been assigned.
				return m_pRoboDacq;
			}
		}

		/// <summary>
		/// The class object of CRoboDacqNet
		/// </summary>
		private CRoboDacqNet m_pRoboDacq = null;
		#endregion
	}
}
