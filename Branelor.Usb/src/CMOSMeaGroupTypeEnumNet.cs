namespace Branelor.Usb {
	/// <summary>
	/// Starts at 1, so a default zero value matches no named member and needs handling wherever an
	/// unset type can occur.
	/// </summary>
	public enum CMOSMeaGroupTypeEnumNet {
		/// <summary>
		///<para>AnalogGroup</para></summary>
		AnalogGroup = 1,
		/// <summary>
		///<para>DigitalGroup</para></summary>
		DigitalGroup = 2,
		/// <summary>
		///<para>FrameContext Group</para></summary>
		FrameContextGroup = 3,
	}
}
