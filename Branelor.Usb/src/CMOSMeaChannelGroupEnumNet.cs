namespace Branelor.Usb {
	/// <summary>
	/// Member values are explicit and fixed; renumbering or reordering members changes what each
	/// name maps to, so new groups need unused values, such as gaps between 50 and 56 or 145 and
	/// 255.
	/// </summary>
	public enum CMOSMeaChannelGroupEnumNet {
		/// <summary>
		///<para>All Headstage ADCs.</para></summary>
		Headstage1NCADCGroup = 0,
		/// <summary>
		///<para>Interface ADC.</para></summary>
		InterfaceADCGroup = 16,
		/// <summary>
		///<para>Processed data are stored in the IC's Data RAM on DSP side.</para></summary>
		DSPDataGroup = 32,
		/// <summary>
		///<para>Chip Bath Ground Current 1-16</para></summary>
		Headstage1NCBathCurrentGroup = 48,
		/// <summary>
		///<para>NC Chip on Col. 2, Current 1-16</para></summary>
		Headstage1NCCol2CurrentGroup = 49,
		/// <summary>
		///<para>Chip Temperature 1-16</para></summary>
		Headstage1NChipTempGroup = 50,
		/// <summary>
		///<para>Stimulator Signal 1</para></summary>
		STG1DACSignalGroup = 56,
		/// <summary>
		///<para>Digital channels 1-16</para></summary>
		IFDigChannelsGroup = 128,
		/// <summary>
		///<para>Sideband data from Headstage 1.</para></summary>
		HS1SidebandsGroup = 144,
		/// <summary>
		///<para>Trigger sources from Headstage 1.</para></summary>
		HS1TriggerStatusGroup = 145,
		/// <summary>
		///<para>Frame Context Group</para></summary>
		PacketFrameContextGroup = 255,
	}
}
