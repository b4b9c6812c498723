namespace Branelor.Usb
{
	/// <summary>
	/// Communication's class to the ROBO Stator device.
	/// </summary>
	public class CRoboStatorDeviceNet : CRoboDeviceNet
	{
		#region Members
		/// <summary>
		/// The class pointer to the C++ object
		/// </summary>
		private unsafe CRoboStatorDevice* m_RoboStatorDevice;

		/// <summary>
		/// Holder for stator-specific low-level commands, tied to the owning stator device.
		/// </summary>
		public class RoboMainStatorLowLevelCommands
		{
			private CRoboStatorDeviceNet ExternalClass;

			internal RoboMainStatorLowLevelCommands(CRoboStatorDeviceNet externalClass)
			{
				ExternalClass = externalClass;
			}
		}

		private RoboMainStatorLowLevelCommands m_RoboMainStatorLowLevelCommands = null;
		#endregion

		#region PROPERTIES
		/// <summary>
		/// Stator low-level commands
		/// </summary>
		public RoboMainStatorLowLevelCommands RoboMainStatorLowLevelCommand
		{
			get
			{
				return m_RoboMainStatorLowLevelCommands;
			}
		}
		#endregion

		#region FUNCTIONS
		/// <summary>
		/// Creates the stator command object; until this has run the RoboMainStatorLowLevelCommand
		/// property returns null.
		/// </summary>
		private void InitCont()
		{
			m_RoboMainStatorLowLevelCommands = new RoboMainStatorLowLevelCommands(this);
		}
		#endregion
	}
}
