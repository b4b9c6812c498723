/*
 * Defines int-backed enumerations that give names to fixed numeric codes for device ids, sample
 * formats, stimulator and trigger settings, acquisition channel groups and clamp, display or valve
 * modes. Each enum only maps names to constant values, so the numbers themselves are what any
 * reader or writer of these codes relies on. Several enums reuse the same member names with
 * different numbers. A value is therefore meaningful only together with its enum type, and a cast
 * between enums keeps the number, not the name.
 */
using System;

namespace Branelor.Usb {
	#region  EnumClasses

	/// <summary>
	/// Unknown uses -1, which lies outside the 0 to 0xFFFF range of every other member, and None is
	/// zero; the remaining members are 16-bit vendor ids held in an int.
	/// </summary>
	public enum UsbVendorIdEnumNet : int {
		Unknown = -1,
		None = 0x0000,
		Renesas = 0x1912,
		ASMedia = 0x1B21,
		Intel = 0x8086,
		/// <summary>
		/// Fresco is used for all new USB3 hubs, and not FTDI as all old hubs used. Also exist SD Share, MS Hub etc.
		/// </summary>
		Fresco = 0x1B73
	}
	//-------------------------------------
	public enum VendorIdEnumNet : int {
		/// <summary>
		/// Any uses -1, which no member with a 16-bit id can equal, and None is zero.
		/// </summary>
		Any = -1,
		None = 0x0000,
		/// <summary>
		/// Both BRANELOR_old and BRANELOR must stay defined as separate ids.
		/// </summary>
		BRANELOR_old = 0xABCD,	// old USB, USBME and USBMEA
		BRANELOR = 0x1E26,
		PCI = 0x10E8,
		Cypress = 0x04B4,
		ALA_VC3 = 0x1234,
	}


	#region  enCMosMeaChipType

	/// <summary>
	/// The values are not contiguous: 2, 4 and 5 have no member, so casting an arbitrary int can
	/// yield an unnamed value, and a switch over this enum needs a default case.
	/// </summary>
	public enum enCMosMeaChipType : int
	{
		unknown = 0,
		nMos16LV = 1,
		nMos32LV = 3,
		nMos36LN = 6,
		nMos64LN = 7,
	};
	#endregion
	
	
	/// <summary>
	/// Each value packs two fields: the low byte is the sample width in bytes and bit 0x0100 marks
	/// a signed format. For example, SampleSize24Signed is 0x0103, which is 3 bytes with the sign
	/// bit set, and masking either 24-bit member with 0xFF gives 3.
	/// </summary>
	public enum SampleSizeNet : int
	{
		SampleSize16Unsigned = 0x0002,
		SampleSize16Signed = 0x0102,
		SampleSize24Unsigned = 0x0003,
		SampleSize24Signed = 0x0103,
		SampleSize32Unsigned = 0x0004,
		SampleSize32Signed = 0x0104,
		SampleSize64Unsigned = 0x0008,
		SampleSize64Signed = 0x0108
	}

	/// <summary>
	/// Monitor and Manual take 0 and 1, and SYNCOUTn is n plus 1, so SYNCOUT1 is 2 and SYNCOUT8 is
	/// 9.
	/// </summary>
	public enum Stg200xDigoutModeEnumNet : int {
		Monitor = 0x00000000,
		Manual = 0x00000001,
		SYNCOUT1 = 0x00000002,
		SYNCOUT2 = 0x00000003,
		SYNCOUT3 = 0x00000004,
		SYNCOUT4 = 0x00000005,
		SYNCOUT5 = 0x00000006,
		SYNCOUT6 = 0x00000007,
		SYNCOUT7 = 0x00000008,
		SYNCOUT8 = 0x00000009
	}

	public enum Stg200xMultiFileSubmodeEnumNet : int {
		MultiFileMode = 0x00000000,
		ExtendedMultiFileMode = 0x00000001
	}

	/// <summary>
	/// Members combine with bitwise OR, so UpdateTrigger | SyncStart is 0x9. None is the empty set,
	/// so testing for it needs an equality check, because HasFlag(None) is true for every value.
	/// </summary>
	[Flags]
	public enum Stg200xSegmentFlagsEnumNet : int {
		None = 0x00000000,
		UpdateTrigger = 0x00000001,
		DownloadOnly = 0x00000002,
		TriggerOnly = 0x00000004,
		SyncStart = 0x00000008
	}

	/// <summary>
	/// No member has an explicit value, so Idle through Armed are 0 to 3 in declaration order;
	/// reordering them changes their numbers.
	/// </summary>
	public enum Stg200xTriggerStatusEnumNet : int {
		Idle,
		Running,
		Finished,
		Armed
	}

	/// <summary>
	/// The gain falls as the code rises: 0 is Gain1000 and 3 is Gain100, so a larger code does not
	/// mean a larger gain.
	/// </summary>
	public enum Stg3008FilterAmpAmplificationEnumNet : int {
		Gain1000 = 0x00000000,
		Gain500 = 0x00000001,
		Gain200 = 0x00000002,
		Gain100 = 0x00000003
	}

	public enum Stg5OvercurrentStatusEnumNet : int {
		Normal = 0x00000000,
		Shutdown = 0x00000001
	}

	/// <summary>
	/// Numbering starts at 1, so a zero or default value has no name.
	/// </summary>
	public enum StimulationLayoutConfigurationEnumNet : int {
		SingleWell = 0x00000001,
		SixWell = 0x00000002,
		NineWell = 0x00000003
	}

	/// <summary>
	/// The values are spaced by source kind rather than counted one by one. Zero, One and the
	/// following entries sit just above AuxIn at 0x302 and up, and the headstage entries start at
	/// 0x3000 and 0x7000. LastPosition at 0xFF00 is above all of them, and values between named
	/// ones, such as 0x301, have no name.
	/// </summary>
	public enum PELTAVIK_DACQDigitalSourceEnumNet : int {
		DigitalInOfOutPort = 0x00000000,
		DigitalIn = 0x00000010,
		DigitalPulse = 0x00000100,
		Feedback = 0x00000200,
		AuxIn = 0x00000300,
		Zero = 0x00000302,
		One = 0x00000303,
		DeviceRunStatus = 0x00000304,
		PulseGenerator = 0x00000308,
		DigitalOutStimulator = 0x00000310,
		DigitalData = 0x00000400,
		HS1DigitalData1 = 0x00003000,
		HS2DigitalData1 = 0x00007000,
		LastPosition = 0x0000FF00
	}

	/// <summary>
	/// Unknown is zero, so a default-initialized field of this type reads as Unknown.
	/// </summary>
	public enum TcxDeviceTypeEnumNet : int {
		Unknown = 0x00000000,
		Regular= 0x00000001,
		BMI = 0x00000002,
		Nanion = 0x00000003,
		Callezo = 0x00000004,
	}

	/// <summary>
	/// The named sensor kinds occupy 5 to 7, while codes 0 to 4 are all reserved and numbered
	/// downward, from Reserved5 at 0 to Reserved1 at 4.
	/// </summary>
	public enum TcxSensorTypeEnumNet : int {
		Reserved5 = 0x00000000,
		Reserved4 = 0x00000001,
		Reserved3 = 0x00000002,
		Reserved2 = 0x00000003,
		Reserved1 = 0x00000004,
		NTC10K = 0x00000005,
		PT1000 = 0x00000006,
		PT100 = 0x00000007
	}

	/// <summary>
	/// Voltage clamp is zero here, so a default-initialized value selects ClampModeVoltage.
	/// </summary>
	public enum TeerClampModeEnumNet : int {
		ClampModeVoltage = 0x00000000,
		ClampModeCurrent = 0x00000001,
		ClampModeOpen = 0x00000002,
		ClampModeInternalCalibration = 0x00000003
	}

	public enum TeerWaveformEnumNet : int {
		Rectangle = 0x00000000,
		Sine = 0x00000001
	}

	/// <summary>
	/// The codes are laid out in consecutive blocks of 32. Digital input n is n itself, from 0x01
	/// to 0x20, and feedback n is 0x20 plus n, so tsFeedback1 is 0x21 and tsFeedback32 is 0x40.
	/// </summary>
	public enum TriggerSourceEnumNet : int {
		tsNone = 0x00000000,
		tsDigitalIn1 = 0x00000001,
		tsDigitalIn2 = 0x00000002,
		tsDigitalIn3 = 0x00000003,
		tsDigitalIn4 = 0x00000004,
		tsDigitalIn5 = 0x00000005,
		tsDigitalIn6 = 0x00000006,
		tsDigitalIn7 = 0x00000007,
		tsDigitalIn8 = 0x00000008,
		tsDigitalIn9 = 0x00000009,
		tsDigitalIn10 = 0x0000000A,
		tsDigitalIn11 = 0x0000000B,
		tsDigitalIn12 = 0x0000000C,
		tsDigitalIn13 = 0x0000000D,
		tsDigitalIn14 = 0x0000000E,
		tsDigitalIn15 = 0x0000000F,
		tsDigitalIn16 = 0x00000010,
		tsDigitalIn17 = 0x00000011,
		tsDigitalIn18 = 0x00000012,
		tsDigitalIn19 = 0x00000013,
		tsDigitalIn20 = 0x00000014,
		tsDigitalIn21 = 0x00000015,
		tsDigitalIn22 = 0x00000016,
		tsDigitalIn23 = 0x00000017,
		tsDigitalIn24 = 0x00000018,
		tsDigitalIn25 = 0x00000019,
		tsDigitalIn26 = 0x0000001A,
		tsDigitalIn27 = 0x0000001B,
		tsDigitalIn28 = 0x0000001C,
		tsDigitalIn29 = 0x0000001D,
		tsDigitalIn30 = 0x0000001E,
		tsDigitalIn31 = 0x0000001F,
		tsDigitalIn32 = 0x00000020,
		tsFeedback1 = 0x00000021,
		tsFeedback2 = 0x00000022,
		tsFeedback3 = 0x00000023,
		tsFeedback4 = 0x00000024,
		tsFeedback5 = 0x00000025,
		tsFeedback6 = 0x00000026,
		tsFeedback7 = 0x00000027,
		tsFeedback8 = 0x00000028,
		tsFeedback9 = 0x00000029,
		tsFeedback10 = 0x0000002A,
		tsFeedback11 = 0x0000002B,
		tsFeedback12 = 0x0000002C,
		tsFeedback13 = 0x0000002D,
		tsFeedback14 = 0x0000002E,
		tsFeedback15 = 0x0000002F,
		tsFeedback16 = 0x00000030,
		tsFeedback17 = 0x00000031,
		tsFeedback18 = 0x00000032,
		tsFeedback19 = 0x00000033,
		tsFeedback20 = 0x00000034,
		tsFeedback21 = 0x00000035,
		tsFeedback22 = 0x00000036,
		tsFeedback23 = 0x00000037,
		tsFeedback24 = 0x00000038,
		tsFeedback25 = 0x00000039,
		tsFeedback26 = 0x0000003A,
		tsFeedback27 = 0x0000003B,
		tsFeedback28 = 0x0000003C,
		tsFeedback29 = 0x0000003D,
		tsFeedback30 = 0x0000003E,
		tsFeedback31 = 0x0000003F,
		tsFeedback32 = 0x00000040,
		/// <summary>
		/// The two aux inputs take 0x41 and 0x42. After them, pulse n is 0x43 plus n, running from
		/// the member ending in 0 at 0x43 to the one ending in 31 at 0x62.
		/// </summary>
		tsAuxIn1 = 0x00000041,
		tsAuxIn2 = 0x00000042,
		tsDigitalPuse0 = 0x00000043,
		tsDigitalPuse1 = 0x00000044,
		tsDigitalPuse2 = 0x00000045,
		tsDigitalPuse3 = 0x00000046,
		tsDigitalPuse4 = 0x00000047,
		tsDigitalPuse5 = 0x00000048,
		tsDigitalPuse6 = 0x00000049,
		tsDigitalPuse7 = 0x0000004A,
		tsDigitalPuse8 = 0x0000004B,
		tsDigitalPuse9 = 0x0000004C,
		tsDigitalPuse10 = 0x0000004D,
		tsDigitalPuse11 = 0x0000004E,
		tsDigitalPuse12 = 0x0000004F,
		tsDigitalPuse13 = 0x00000050,
		tsDigitalPuse14 = 0x00000051,
		tsDigitalPuse15 = 0x00000052,
		tsDigitalPuse16 = 0x00000053,
		tsDigitalPuse17 = 0x00000054,
		tsDigitalPuse18 = 0x00000055,
		tsDigitalPuse19 = 0x00000056,
		tsDigitalPuse20 = 0x00000057,
		tsDigitalPuse21 = 0x00000058,
		tsDigitalPuse22 = 0x00000059,
		tsDigitalPuse23 = 0x0000005A,
		tsDigitalPuse24 = 0x0000005B,
		tsDigitalPuse25 = 0x0000005C,
		tsDigitalPuse26 = 0x0000005D,
		tsDigitalPuse27 = 0x0000005E,
		tsDigitalPuse28 = 0x0000005F,
		tsDigitalPuse29 = 0x00000060,
		tsDigitalPuse30 = 0x00000061,
		tsDigitalPuse31 = 0x00000062,
		/// <summary>
		/// The single-purpose sources follow the pulse block from 0x63 to 0x68, so a member
		/// appended after 0x68 leaves every existing code unchanged.
		/// </summary>
		tsTriggered = 0x00000063,
		tsSidebandBit8 = 0x00000064,
		tsDACQCy1Dev1Runs = 0x00000065,
		tsDACQCy1Dev2Runs = 0x00000066,
		tsDACQCy2Dev1Runs = 0x00000067,
		tsDACQCy2Dev2Runs = 0x00000068
	}

	/// <summary>
	/// Unknown is zero, so a default value reads as Unknown rather than as either chip family.
	/// </summary>
	public enum UssingChamberFpgaTypeEnumNet : int
	{
		Unknown = 0,
		ECP5    = 1,
		Spartan = 2 
	}

	/// <summary>
	/// Numbering starts at 1, so zero has no name. TeerClampModeEnumNet uses 0 for voltage clamp,
	/// so casting that value into this enum gives no member, and its 1 here means VoltageClamp
	/// rather than current clamp.
	/// </summary>
	public enum UssingClampModeEnumNet : int
	{
		VoltageClamp     = 1,
		CurrentClamp     = 2,
		OpenClamp        = 3,
		Standby          = 4,
		ElectrodeOffset  = 5,
		InternalOffset   = 6
	}

	public enum UssingUnitEnumNet : int
	{
		Volt   = 0,
		Ampere = 1,
		State  = 2
	}

	/// <summary>
	/// Both is 3, the bitwise OR of GyroOnly (1) and AccelOnly (2), although the enum carries no
	/// Flags attribute.
	/// </summary>
	public enum W2100_Accel_Gyro_Select_EnumNet : int {
		Off = 0,
		GyroOnly = 1,
		AccelOnly = 2,
		Both = 3
	}

	/// <summary>
	/// Within 0x40 to 0x7F, each block of 16 holds two kinds of data for eight headstages. Bit 3
	/// selects RE2 over RE1, bits 1 and 2 give the headstage number minus one, and bit 0 picks the
	/// second kind. For example, 0x4B is block 0x40 with bit 3 set, bits 1 and 2 equal to 1 and bit
	/// 0 set, which gives the status code of RE2HS2.
	/// </summary>
	public enum W2100DacqGroupChannelEnumNet : int {
		InterfaceADCGroup = 0x00000010,
		DSPDataGroup = 0x00000020,
		WirelessHeadStageAnalogRE1HS1 = 0x00000040,
		WirelessHeadStageStatusRE1HS1 = 0x00000041,
		WirelessHeadStageAnalogRE1HS2 = 0x00000042,
		WirelessHeadStageStatusRE1HS2 = 0x00000043,
		WirelessHeadStageAnalogRE1HS3 = 0x00000044,
		WirelessHeadStageStatusRE1HS3 = 0x00000045,
		WirelessHeadStageAnalogRE1HS4 = 0x00000046,
		WirelessHeadStageStatusRE1HS4 = 0x00000047,
		WirelessHeadStageAnalogRE2HS1 = 0x00000048,
		WirelessHeadStageStatusRE2HS1 = 0x00000049,
		WirelessHeadStageAnalogRE2HS2 = 0x0000004A,
		WirelessHeadStageStatusRE2HS2 = 0x0000004B,
		WirelessHeadStageAnalogRE2HS3 = 0x0000004C,
		WirelessHeadStageStatusRE2HS3 = 0x0000004D,
		WirelessHeadStageAnalogRE2HS4 = 0x0000004E,
		WirelessHeadStageStatusRE2HS4 = 0x0000004F,
		WirelessHeadStageGyroDataRE1HS1 = 0x00000050,
		WirelessHeadStageAccDataRE1HS1 = 0x00000051,
		WirelessHeadStageGyroDataRE1HS2 = 0x00000052,
		WirelessHeadStageAccDataRE1HS2 = 0x00000053,
		WirelessHeadStageGyroDataRE1HS3 = 0x00000054,
		WirelessHeadStageAccDataRE1HS3 = 0x00000055,
		WirelessHeadStageGyroDataRE1HS4 = 0x00000056,
		WirelessHeadStageAccDataRE1HS4 = 0x00000057,
		WirelessHeadStageGyroDataRE2HS1 = 0x00000058,
		WirelessHeadStageAccDataRE2HS1 = 0x00000059,
		WirelessHeadStageGyroDataRE2HS2 = 0x0000005A,
		WirelessHeadStageAccDataRE2HS2 = 0x0000005B,
		WirelessHeadStageGyroDataRE2HS3 = 0x0000005C,
		WirelessHeadStageAccDataRE2HS3 = 0x0000005D,
		WirelessHeadStageGyroDataRE2HS4 = 0x0000005E,
		WirelessHeadStageAccDataRE2HS4 = 0x0000005F,
		WirelessHeadStageOptoStimCurrentRE1HS1 = 0x00000060,
		WirelessHeadStageReservedARE1HS1 = 0x00000061,
		WirelessHeadStageOptoStimCurrentRE1HS2 = 0x00000062,
		WirelessHeadStageReservedARE1HS2 = 0x00000063,
		WirelessHeadStageOptoStimCurrentRE1HS3 = 0x00000064,
		WirelessHeadStageReservedARE1HS3 = 0x00000065,
		WirelessHeadStageOptoStimCurrentRE1HS4 = 0x00000066,
		WirelessHeadStageReservedARE1HS4 = 0x00000067,
		WirelessHeadStageOptoStimCurrentRE2HS1 = 0x00000068,
		WirelessHeadStageReservedARE2HS1 = 0x00000069,
		WirelessHeadStageOptoStimCurrentRE2HS2 = 0x0000006A,
		WirelessHeadStageReservedARE2HS2 = 0x0000006B,
		WirelessHeadStageOptoStimCurrentRE2HS3 = 0x0000006C,
		WirelessHeadStageReservedARE2HS3 = 0x0000006D,
		WirelessHeadStageOptoStimCurrentRE2HS4 = 0x0000006E,
		WirelessHeadStageReservedARE2HS4 = 0x0000006F,
		WirelessHeadStageReservedBRE1HS1 = 0x00000070,
		WirelessHeadStageReservedCRE1HS1 = 0x00000071,
		WirelessHeadStageReservedBRE1HS2 = 0x00000072,
		WirelessHeadStageReservedCRE1HS2 = 0x00000073,
		WirelessHeadStageReservedBRE1HS3 = 0x00000074,
		WirelessHeadStageReservedCRE1HS3 = 0x00000075,
		WirelessHeadStageReservedBRE1HS4 = 0x00000076,
		WirelessHeadStageReservedCRE1HS4 = 0x00000077,
		WirelessHeadStageReservedBRE2HS1 = 0x00000078,
		WirelessHeadStageReservedCRE2HS1 = 0x00000079,
		WirelessHeadStageReservedBRE2HS2 = 0x0000007A,
		WirelessHeadStageReservedCRE2HS2 = 0x0000007B,
		WirelessHeadStageReservedBRE2HS3 = 0x0000007C,
		WirelessHeadStageReservedCRE2HS3 = 0x0000007D,
		WirelessHeadStageReservedBRE2HS4 = 0x0000007E,
		WirelessHeadStageReservedCRE2HS4 = 0x0000007F,
		/// <summary>
		/// The groups after the headstage range are not contiguous: 0x80, 0xF8 and 0xFF.
		/// </summary>
		IFDigChannelsGroup = 0x00000080,
		AudioTestChannelGroup = 0x000000F8,
		PacketFrameContextGroup = 0x000000FF
	}

	/// <summary>
	/// The values here differ from PELTAVIK_DACQDigitalSourceEnumNet for the same names; for example,
	/// DigitalPulse is 0x20 here and 0x100 there. The two enums must not be cast into each other.
	/// </summary>
	public enum W2100DigitalSourceEnumNet : int {
		DigitalInOfOutPort = 0x00000000,
		DigitalIn = 0x00000010,
		DigitalPulse = 0x00000020,
		Feedback = 0x00000040,
		AuxIn = 0x00000060,
		Zero = 0x00000062,
		One = 0x00000063,
		PulseGenerator = 0x00000064,
		DigDataFromReceiver = 0x00000080,
		DigitalOutStimulator = 0x000000C0,
		DigitalData = 0x000000D0,
		DeviceRunStatus = 0x000000F0,
		DigStreamFromReceiver = 0x00000100,
		/// <summary>
		/// LastPosition at 0x140 is above every other member, including DigStreamFromReceiver at
		/// 0x100.
		/// </summary>
		LastPosition = 0x00000140
	}

	/// <summary>
	/// Work is zero, so a default-initialized value selects Work.
	/// </summary>
	public enum WvcDisplayModeEnumNet : int {
		Work = 0x00000000,
		PC = 0x00000001,
		Settings = 0x00000002,
		TouchTest = 0x00000003
	}

	/// <summary>
	/// Manual is zero, so a default-initialized value selects Manual.
	/// </summary>
	public enum WvcValveModeEnumNet : int {
		Manual = 0x00000000,
		Digital = 0x00000001,
		Analog = 0x00000002,
		Table = 0x00000003
	}
	#endregion	
}
