namespace Branelor.Usb
{
	/// <summary>
	/// Device class for the encapsulator, exposing its fluidic controller.
	/// </summary>
	public class CEncapsulatorDeviceNet : CRoboDeviceNet
	{
		#region Member
		/// <summary>
		/// The pointer to the C++ object.
		/// </summary>
		private unsafe CEncapsulatorDevice* m_CEncapsulatorDevice;

		/// <summary>
		/// The class object for the FluidControler.
		/// </summary>
		private CRoboFluidDeviceNet m_pRoboFluidDevice = null;
		#endregion

		#region Functions
		/// <summary>
		/// This function get  the class CRoboFluidDeviceNet for the communication to the fludic controler system
		/// </summary>
		/// <returns>object of CRoboFluidDeviceNet</returns>
		public CRoboFluidDeviceNet GetRoboFluidDevice()
		{
			// Returns null until the fluid device has been assigned.
			return m_pRoboFluidDevice;
		}
		#endregion
	}
}
