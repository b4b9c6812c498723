/*
 * Declares the shared number vocabulary of the Branelor.Usb layer: int-backed enums for device
 * families, USB product IDs, FPGA and headstage IDs, filter settings, acquisition channel groups,
 * digital source positions and device modes, plus pairs of callback delegates. Apart from
 * FpgaIdEnumNet, every member has an explicit value, so a member's number matters rather than its
 * position, and renumbering a member changes its meaning. Each callback comes as a public delegate
 * with managed parameters and an internal one with a leading IntPtr pThis, where strings, byte
 * arrays and list entries travel as IntPtr. Several enums reuse member names with different
 * numbers per device, so values should not be cast from one enum to another.
 */
namespace Branelor.Usb
{
    using System;
    using System.ComponentModel;
    using System.Threading;
    using System.IO;


    /// <summary>
    /// OK is 0, so a default-initialized status field reads as OK; the failure codes are 1 and 2.
    /// </summary>
    [Serializable]
    public enum EnSTG200x_STATUS : int
    {
        OK = 0,
        NOT_CONNECTED = 1,
        DEVICE_NOT_FOUND = 2
    }

    /// <summary>
    /// Public error callback: the message arrives as a managed string, together with an int action
    /// code that is the same int its internal form OnErrorCallback carries.
    /// </summary>
    public delegate void OnError(string msg, int action);

    /// <summary>
    /// Internal form of OnError: pThis comes first and msg is an IntPtr, so the text must be read
    /// from that pointer before an OnError handler can get a string. If an instance is given to
    /// unmanaged code, it must stay referenced for as long as that code may call it, or the garbage
    /// collector can reclaim it.
    /// </summary>
    internal delegate void OnErrorCallback(IntPtr pThis, IntPtr msg, int action);

    /// <summary>
    /// ANY is 0 and NONE is -1, the reverse of ProductIdEnumNet and BranelorBusTypeEnumNet, where
    /// -1 means any. A default-initialized field here therefore selects any device family, not
    /// none.
    /// </summary>
    [Serializable]
	public enum DeviceEnumNet : int
	{
		BRANELOR_DEVICE_ANY = 0,
		BRANELOR_GENERIC_DEVELOPMENT_DEVICE = 1,
		BRANELOR_DEVICE_USB = 2,
		BRANELOR_MCCARD_DEVICE = 3,
		BRANELOR_STG_DEVICE = 4,
		BRANELOR_MC_STIMULUS_DEVICE = 5,
		BRANELOR_MEAUSB_DEVICE = 6,
		BRANELOR_MEA_DEVICE = 7,
		BRANELOR_OCTOPOT_DEVICE = 8,
		BRANELOR_TERSENS_DEVICE = 9,
		BRANELOR_PGA_DEVICE = 10,
		BRANELOR_PCX_DEVICE = 11,
		BRANELOR_TCX_DEVICE = 12,
		BRANELOR_FCX_DEVICE = 13,
		BRANELOR_RETINA_LED_DEVICE = 14,
		BRANELOR_MEA_SWITCH_DEVICE = 15,
		BRANELOR_MEA_IMPEDANCE_DEVICE = 16,
		BRANELOR_CHANNELTEST_DEVICE = 17,
		BRANELOR_SW2TO64_DEVICE = 18,
        BRANELOR_RETINA_AMS_DONGLE = 19,
		BRANELOR_PATHIDENT_DEVICE = 20,
		BRANELOR_ROBO_DEVICE = 21,
		BRANELOR_ROBOOCYTE2_DEVICE = 22,
		BRANELOR_ROBOINJECT_DEVICE = 23,
		BRANELOR_HICLAMP_DEVICE = 24,
		BRANELOR_PATCHSERVER_DEVICE = 25,
		BRANELOR_ENCAPSULATOR_DEVICE = 26,
		BRANELOR_MEASURETABLE_DEVICE = 27,
		BRANELOR_FYI_DEVICE = 28,
		BRANELOR_HLA_DEVICE = 29,
		BRANELOR_PPS_DEVICE = 30,
		BRANELOR_PPS5_DEVICE = 31,
		BRANELOR_LANDAVAN_STIMULATOR_DEVICE = 32,
		BRANELOR_NF_GEN_DEVICE = 33,              
        BRANELOR_SAFEIS_DEVICE = 34,              
        BRANELOR_PERISTALTIC_PUMP_DEVICE = 35,    
        BRANELOR_EXTERN_BC_TESTER_DEVICE = 36,    
        BRANELOR_EXTERN_D_TESTER_DEVICE = 37,     
        BRANELOR_SOFTWARE_DONGLE_DEVICE = 38,     
        BRANELOR_MEA_CLEAN_DEVICE = 39,           
        BRANELOR_MEA_COAT_DEVICE = 40,            
		BRANELOR_SMARTIMPLANT_DEVICE = 41,
		BRANELOR_MBC08_DEVICE = 42,
		BRANELOR_PEDOTER_DEVICE = 43,
        BRANELOR_PPC_DEVICE = 44,
        /// <summary>
        /// Values 0 to 45 run without gaps, and the gateway members below start at 7000, so new
        /// in-house families can take 46 onward without reaching them.
        /// </summary>
        BRANELOR_MEA4PDD_DEVICE = 45,

			// Device gateway for third party devices
		CALLEZO_VALVE_CONTROL_DEVICE = 7000,		// Callezo Valve Control
		CALLEZO_USSING_DEVICE = 7001,			// Callezo Ussing device

			// Device gateway for OBNOTO boards
		OBNOTO_LIH3_DEVICE = 8000,				// OBNOTO LIH series, other are very similiar

			// Device gateway for ALA Scientific devices
		ALA_VC3_DEVICE = 9990,					// ALA VC3
		
	        // Device gateway for Cypress Boards
		BRANELOR_DEVICE_USB_CYPRESS = 9991,          //Cypress Boards
		
#pragma warning disable 1591
		/// <summary>
		/// The only negative member; it lies outside every range used above.
		/// </summary>
		BRANELOR_DEVICE_NONE = -1
#pragma warning restore 1591
	}

    /// <summary>
    /// USB product IDs in decimal, most with a trailing hex comment (STG 49412 is 0xC104). All real
    /// IDs fit in 16 bits, the largest being 53537 (0xD121). Any is -1, which no unsigned 16-bit ID
    /// can equal, and None is 0, the value of an unset field.
    /// </summary>
    [Serializable]
    public enum ProductIdEnumNet : int
	{
		Any					                = -1,
		None				                = 0,
		/// <summary>
		/// No hex comment here: 49668 is 0xC204, one below Octopot at 0xC205.
		/// </summary>
		LegacyMeaUsb		                = 49668,
		ALA_VC3				                = 4660,		    // 0x1234
		Cypress_FX3                         = 243,          // 0x00F3
		Cypress_FX2     	                = 34323,        // 0x00008613
		Cypress_FX1     	                = 25715,        // 0x00006473
        MC_Card				                = 33000,	    // 0x000080e8
        Tormera_Ci4600EphysVideoDataIntegrator = 41216,     // Tormera Ci4600EphysVideoDataIntegrator
		ObnotoLIH30			                = 45313,	    // 0x0000b101
		ObnotoEPC10Single		                = 45329,	    // 0x0000b111
		ObnotoEPC10Double		                = 45330,	    // 0x0000b112
		ObnotoEPC10Triple		                = 45331,	    // 0x0000b113
		ObnotoEPC10Quadro		                = 45332,	    // 0x0000b114
		ObnotoLIH408			                = 45344,	    // 0x0000b120
		ObnotoLIH816			                = 45345,	    // 0x0000b121
		ObnotoITEV100			                = 45360,	    // 0x0000b130
		ObnotoPG610			                = 45376,	    // 0x0000b140
		ObnotoPG611			                = 45377,	    // 0x0000b141
		ObnotoPG612			                = 45378,	    // 0x0000b142
		ObnotoPG618			                = 45379,	    // 0x0000b143
		ObnotoPG690			                = 45380,	    // 0x0000b144
		ObnotoEPCLite			                = 45392,	    // 0x0000b150
		STG			                        = 49412,	    // 0x0000c104
		Octopot				                = 49669,	    // 0x0000c205
		Tersens				                = 49670,	    // 0x0000c206
		Dotriapot			                = 49671,	    // 0x0000c207
		HLA					                = 49673,	    // 0x0000c209
		/// <summary>
		/// This family spans 0xC240 to 0xC24B. Each opto model is its plain model plus 4 (STG4004
		/// 0xC242 becomes STG4004_opto 0xC246), and the STG5 variants fill 0xC248 to 0xC24B. The
		/// opto lines are listed after STG3008_FA, so source order is not numeric order.
		/// </summary>
		STG400x				                = 49728,	    // 0x0000c240
		STG4002				                = 49729,	    // 0x0000c241
		STG4004				                = 49730,	    // 0x0000c242
		STG4008				                = 49731,	    // 0x0000c243
		STG5				                = 49736,	    // 0x0000c248
		STG5_HV				                = 49737,	    // 0x0000c249
        STG5_Opto			                = 49738,	    // 0x0000c24a
        STG3008_FA			                = 49739,	    // 0x0000c24b
        STG400x_opto		                = 49732,	    // 0x0000c244
        STG4002_opto		                = 49733,	    // 0x0000c245
        STG4004_opto		                = 49734,	    // 0x0000c246
        STG4008_opto		                = 49735,	    // 0x0000c247
        MultiwellOptoStim	                = 49760,	    // 0x0000c260
		Generic				                = 49920,	    // 0x0000c300
		PGA					                = 49921,	    // 0x0000c301
		PCX					                = 49953,	    // 0x0000c321
		TCX					                = 49954,	    // 0x0000c322
		FCX					                = 49955,	    // 0x0000c323
		FCB					                = 49956,	    // 0x0000c324
        TC01                                = 49957,        // 0x0000c325
        TC02                                = 49958,        // 0x0000c326

		Retina_LED			                = 49968,	    // 0x0000c330
		AMS_Dongle			                = 49969,	    // 0x0000c331
		Landavan_Stimulator                = 49970,	    // 0x0000c332
		ExternBCTester                      = 49971,        // 0x0000c333
        Triggerbox_IMS	                    = 49972,	    // 0x0000c334
        Triggerbox_AMS	                    = 49973,	    // 0x0000c335
        Triggerbox_AMS3	                    = 49974,	    // 0x0000c336
		ExternDTester                       = 49975,        // 0x0000c337
		FunkDongleS                         = 49976,        // 0x0000c338
		ExternSTester                       = 49977,        // 0x0000c339
		DongleS                             = 49978,        // 0x0000c33a
        Triggerbox_R5	                    = 49979,	    // 0x0000c33b

		MEA_Switch			                = 50177,	    // 0x0000c401
		MEA_Impedance		                = 50178,	    // 0x0000c402
		ChannelTest                         = 50179,        // 0x0000c403
		Sw2to64				                = 50180,	    // 0x0000c404
		PeristalticPump                     = 50181,		// 0x0000c405
		MEA_Switch_2_1                      = 50182,		// 0x0000c406
		MEA_Switch_4_2                      = 50183,		// 0x0000c407

		PPS4plus1                           = 50184,		// 0x0000c408
		PPS5                                = 50185,		// 0x0000c409
		PPS2                                = 50186,		// 0x0000c40a
		PPS5_DIG                            = 50187,		// 0x0000c40b
		MEA_Clean                           = 50192,        // 0x0000c410
		MEA_Coat                            = 50193,        // 0x0000c411
		Multiwell_ICC                       = 50194,        // 0x0000c412
		MBC08                               = 50195,        // 0x0000c413
		PPC                                 = 50196,        // 0x0000c414
		Incub8_ICC                          = 50199,        // 0x0000c417
		MEA1060				                = 50433,	    // 0x0000c501 New Mea 60 or Mea A3
		MEA_Jaltedex			                = 50434,	    // 0x0000c502
		ME256                               = 50436,	    // 0x0000c504
		ME128				                = 50437,	    // 0x0000c505
		ME64				                = 50438,	    // 0x0000c506
		ME32				                = 50439,	    // 0x0000c507
		ME16				                = 50440,	    // 0x0000c508
		MEA2100_Mini_Usb_develop            = 50464,	    // 0x0000c520 Mea2100-Mini Developer version, only the USB controller

		/// <summary>
		/// 50496 to 50515 (0xC540 to 0xC553) run without gaps through MEASystem4_USB60I, so the
		/// next free number in this run is 50516 (0xC554).
		/// </summary>
		MEA256				                = 50496,	    // 0x0000c540
		MEA2100				                = 50497,	    // 0x0000c541
		MEA2100_32			                = 50498,	    // 0x0000c542
        MEA2100_Lite                        = 50499,        // 0x0000c543 
		Multiwell			                = 50500,	    // 0x0000c544
		MEA2100_256                         = 50501,        // 0x0000c545
		ME2100				                = 50502,	    // 0x0000c546
        MEA2100BetaScreen		            = 50503,        // 0x0000c547
		MEA2100_Mini                        = 50504,        // 0x0000c548
        PELTAVIK_Dacq                           = 50505,        // 0x0000c549
		Multiwell_MEA_Mini                  = 50506,        // 0x0000c54A
		Whole_Cell_Patch                    = 50507,        // 0x0000c54B
		eCube                               = 50508,        // 0x0000c54C
		Graphene_ASIC                       = 50509,        // 0x0000c54D  
		GE2100                              = 50510,        // 0x0000c54E
		M4M_Dock                            = 50511,        // 0x0000c54F Multiwell to MEA1060 adapter No, M4M_Dock is device1
		Multiboot			                = 50512,	    // 0x0000c550
		MEA4PDD                             = 50513,        // 0x0000c551

		MEASystem4_USB64                    = 50514,        // 0x0000c552
		MEASystem4_USB60I                   = 50515,        // 0x0000c553

        UNLOOC_UC2a                         = 50528,        // 0x0000c560

		ME2100_SCU2USB                      = 50544,        // 0x0000c570
		MEA2100_Mini_SCU2USB                = 50546,        // 0x0000c572
		INCUB8_SCU2USB                      = 50548,        // 0x0000c574
		GE2100_SCU2USB                      = 50549,        // 0x0000c575
        MEAPark_SCU2USB                     = 50550,        // 0x0000c576

        WPA8                                = 50560,        // 0x0000c580           
        WPA4                                = 50561,        // 0x0000c581            
        WPA16                               = 50562,        // 0x0000c582            
        WPA32                               = 50563,        // 0x0000c583            
        W2100                               = 50568,        // 0x0000c588

		NeuroChip			                = 50592,	    // 0x0000c5a0
		UsbTest				                = 50688,	    // 0x0000c600
		SoftwareDongle                      = 50689,        // 0x0000c601	Device started with empty least significant bits in serial number
		PathIdent			                = 50945,	    // 0x0000c701
		NF_Gen				                = 50946,	    // 0x0000c702
		SafeIS				                = 50947,	    // 0x0000c703
		Encapsulator                        = 50948,        // 0x0000c704
        NeurochipConfig	                    = 50949,	    // 0x0000c705
        MeasureTable                        = 50950,        // 0x0000c706
		Robooycte2			                = 51201,	    // 0x0000c801
		RoboInject			                = 51202,	    // 0x0000c802
		HiClamp				                = 51203,	    // 0x0000c803
		PatchServer			                = 51204,	    // 0x0000c804
		Dilutor				                = 51205,	    // 0x0000c805
        HiClamp4Uart		                = 51206,	    // 0x0000c806
		IM16S16KRA                          = 51457,	    // 0x0000c901
		IM64KRB				                = 51458,	    // 0x0000c902
		IS32KRA				                = 51459,	    // 0x0000c903 IN-SITU32 Processor
		IM64KRC				                = 51460,	    // 0x0000c904 Implanted Device (64 el.)
		IM16S8KRA                           = 51461,	    // 0x0000c905 This are the new Smart Implants
		IM16KRC				                = 51462,	    // 0x0000c906 This is the old Smart Implant
		SmartImplant                        = 51463,        // 0x0000c907 This is the down sized Smart Implant
		PositionImp                         = 51464,        // 0x0000c908
        PositionBase                        = 51465,        // 0x0000c909
		PositionIICentralUnit               = 51466,        // 0x0000c90a
		PositionIIBase                      = 51467,        // 0x0000c90b
		GrapheneProjectTestDevice           = 51468,        // 0x0000C90c
		Pos900                              = 51469,        // 0x0000c90d
		Neptun                              = 51470,        // 0x0000c90e

        /// <summary>
        /// Callezo devices use the 0xD1xx block, separate from the 0xCxxx range used by the other
        /// products.
        /// </summary>
        Callezo_Valve_Control                = 53505,        // 0x0000d101 Callezo Valve Control
        Callezo_TEER_Machine                 = 53521,        // 0x0000d111 Callezo TEER Machine on MEA 60 (never service) Ussing 3
        Callezo_Ussing                       = 53537,        // 0x0000d121 Callezo Ussing Machine P2104K MC (since 2024)
	}

    /// <summary>
    /// Unknown is 0 here and in FilterFamilyEnumNet, so an unset band or family reads as unknown
    /// rather than as a real filter.
    /// </summary>
    [Serializable]
	public enum FilterBandEnumNet : int
	{
		Unknown		= 0,
		Lowpass		= 1,
		Highpass	= 2
	}

    [Serializable]
	public enum FilterFamilyEnumNet : int
	{
		Unknown		= 0,
		Bessel		= 1,
		Butterworth	= 2,
		RC			= 3
	}

	/// <summary>
	/// Two groups of three: B attributes are 0 to 2 and A attributes are 3 to 5, each A member
	/// being its B counterpart plus 3 (PostCommaB 1 becomes PostCommaA 4).
	/// </summary>
	[Serializable]
	public enum FilterAttributeEnumNet : int
	{
		PreCommaB	= 0,
		PostCommaB	= 1,
		CommaPositionB = 2,
		PreCommaA	=	3,
		PostCommaA	=	4,
		CommaPositionA = 5
	}

    [Serializable]
	public enum FilterTypeEnumNet : int
	{
		Hardware	=	0,
		Software	=	1
	}

    [Serializable]
	public enum FilterCalculationDirectionEnumNet : int
	{
		DoubleToInt	=	0, // translate double coefficients into int values for FPGA
		IntToDouble	=	1  // translate int values from FPGA into double coefficients
	}

        /// <summary>
        /// A member without an explicit value takes the previous member's value plus one, so
        /// placement matters. Mea2100Interfaceboard through Me2100InvivoSignalCollectorUnit are 1
        /// to 12, and the run after Mea2100_256Interfaceboard ends with eCubeHeadstage at 25.
        /// Inserting a member inside an implicit run shifts every later value in that run. Values
        /// 26 and 27 are unused, and DeviceHasNoHeadstage is 0x1000 (4096).
        /// </summary>
        [Serializable]
    public enum FpgaIdEnumNet : int
    {
        DeviceNotConnected = 0,
        Mea2100Interfaceboard,
        Mea2100Headstage,
        Mea2100STG,
        MultiwellHeadstage,
        MultiwellInterfaceboard,
        PeltavikDacqInterfaceboard,
        PeltavikDacqHeadstage,
        CmosMeaInterfaceboard,
        CmosMeaHeadstage,
        Mea2100MultiwellIFB2,
        Me2100Interfaceboard,
        Me2100InvivoSignalCollectorUnit,
        /// <summary>
        /// This member and the next two take explicit values out of order (28, 13, 29).
        /// Mea2100_256Interfaceboard then sets 14, and the implicit count after it continues from
        /// 14, not from 29.
        /// </summary>
        Me2100InvitroSignalCollectorUnit = 28,
        Me2100_32XilinxHeadstage = 13,
        Me2100_32PICiCE40Headstage = 29,
        Mea2100_256Interfaceboard = 14,
        Mea2100_256Headstage,
        W2100Interfaceboard,
        W2100WirelessReceiver,
        W2100WirelessReceiverAnalog,
        Mea2100Mini60PICiCE40Headstage,
        Mea2100BetaScreenHeadstage,
        Me2100UPA32Headstage,
        MultiwellMiniHeadstage,
        Mea2100Mini120Headstage,
        Mea2100Mini60ECP5Headstage,
        eCubeHeadstage,
        Me2100Graphene16_32Headstage = 30,
        GrapheneASICHeadstage = 31,
        WholeCellPatchHeadstage = 32,
        InterfaceBoard2 = 33,
        W2100IFB2 = 34,
        CmosmeaIFB2 = 35,
        M4M_Dock = 36,
        M4M_ReUse = 37,
        MEA_Parkinson = 38,
        MEA_Mini60_Impedance = 39,
        Binamo = 40,
        Unlooc = 41,
        Mea2100LiteHeadstage = 50,
        LIH30Interfaceboard = 65,
        /// <summary>
        /// Implicit value 66, one above LIH30Interfaceboard; UssingChamber below is likewise 81,
        /// one above UssingRail.
        /// </summary>
        LIH30ADCCtrl,
        UssingRail = 80,
        UssingChamber,
        UssingChamberSpartan = 84,
        IFB2GoldenInterfaceboard = 253,
        IFB30GoldenInterfaceboard = 254,
        DeviceHasNoHeadstage = 0x1000
    }


    /// <summary>
    /// Each signed mode is its unsigned counterpart plus 8 (Unsigned_24bit 2 becomes Signed_24bit
    /// 10), so only the bit worth 8 differs within a pair; 1 and 9 have no name.
    /// </summary>
    [Serializable]
	public enum DataModeEnumNet : int
	{
		Unsigned_16bit	= 0,
		Unsigned_24bit	= 2,
		Unsigned_32bit	= 3,
		Signed_16bit		= 8,
		Signed_24bit		= 10,
		Signed_32bit		= 11
	}


	/*************************************************************************
	 * RECORDING
	 *************************************************************************/

    [Serializable]
	public enum DacqGroupChannelEnumNet : int
	{
		/// <summary>
		/// Group numbers in this generic enum differ from the per-device group enums further down.
		/// STG1DACSignalGroup is 56 here but 64 in MEA2100_256DacqGroupChannelEnumNet, and 144 and
		/// 145 name sidebands and trigger status in the opposite order there.
		/// </summary>
		HeadstageElectrodeGroup		=	0,
		InterfaceADCGroup				=  16,
        DSPDataGroup = 32,
        Headstage1NCBathCurrentGroup    =  48,
        Headstage1NCCol2CurrentGroup    =  49,
        Headstage1NChipTempGroup        =  50,
        STG1DACSignalGroup          = 56,
        LIH30ADCModulesGroup            =  80,
        IFDigChannelsGroup          = 128,
		STG1SidebandsGroup			= 144,
		STG1TriggerStatusGroup		= 145,
        DACQ1DigitalGroup           = 160,
		AudioTestChannelGroup		=	248,
		PacketFrameContextGroup		=	255
	}

	/// <summary>
	/// Starts at 1, so 0, the value of an unset field, matches no member.
	/// </summary>
	[Serializable]
	public enum DacqMeaGroupTypeEnumNet : int
	{
		AnalogGroup = 1,
		DigitalGroup = 2,
		FrameContextGroup = 3
	}

    /// <summary>
    /// Each value is the byte size of one destination sample, 2 for 16 bits and 4 for 32, so it
    /// works as a multiplier: 1000 samples at SampleDstSize32 take 4000 bytes.
    /// </summary>
    [Serializable]
	public enum SampleDstSizeNet : int
	{
		SampleDstSize16	=	2,
		SampleDstSize32	=	4
	}

    
    /// <summary>
    /// Each target has its own explicit hex code rather than a place in a sequence. The stimulator
    /// start and stop triggers are adjacent (0x2E0080, 0x2E0081), and the trailing comma after the
    /// last member is legal C#.
    /// </summary>
    [Serializable]
	public enum DigitalTargetEnumNet : int
	{
		Digout		= 0x2E0018,
		Digstream	= 0x2E0019,
        DacqTrigger = 0x2E001F,
        StgTrigger = 0x2900A6,
        StgListModeTrigger = 0x2900E1,
        DigOutStimulatorStartTrigger
                    = 0x2E0080,
        DigOutStimulatorStopTrigger
                    = 0x2E0081,
        DigStreamToReceiver
                    = 0x2E0084,
	}

    [Serializable]
	public enum DigitalStimulatorTriggerEventEnumNet : int
	{
		Start	=	0,  // Trigger is defining the timepoint for the start of the single puls
		Stop	=	1   // Trigger is defining the timepoint for the end of the single puls
	}

    [Serializable]
	public enum DigitalStimulatorTriggerSlopeEnumNet : int
	{
		Falling	= 0 ,
		Rising	=	1
	}

    [Serializable]
	public enum RetriggerActionEnumNet : int
	{
		Stop	=	0,
		Restart	=	1,
		Ignore	=	2,
		Gate	=	3,
		Single	=	4
	}
    
    [Serializable]
    public enum RoboCurrentModeEnumNet : int
    {
        Off         = 0,
        Break       = 1,
        Standby     = 2,
        Reference   = 3,
        Movement    = 4
    }
        [Serializable]
    public enum PatchServAdcModeEnumNet : int
    {
        Normal   = 0,       // x - x
        CatchAmp = 1        // rate - 6.4kHz(256kHz/40)
    }
    #region Encapsulator

    /// <summary>
    /// This enumerator defines the possible Encapsulator digital target numbers
    /// selecting the  pressure of the selected pump.
    /// </summary>
    [Serializable]
	public enum PP_Pump_Mode_Type_EnumNet : int
	{
		/// <summary>
		///  Manual Mode (No Digital and Analog Pressure control, so manual Setup is required).
		/// </summary>
		Manual	= 1,
		/// <summary>
		/// Digital Mode (Digital Pressure value control.  Manual Relieve time control)
		/// </summary>
		Digital	= 2,
		/// <summary>
		/// Analog Mode	(Analog Pressure value control. Manual Relieve time control)
		/// </summary>
		Analog	= 3,
		/// <summary>
		/// PPS5 channel run by its digital input (speed profile).
		/// </summary>
		PP_PUMP_MODE_TYPE_PROFILE = 4,
		/// <summary>
		/// PPS5 channel running continuously.
		/// </summary>
		PP_PUMP_MODE_TYPE_CONTINUOUS = 5
	}
    #endregion

    #region MEA-SYSTEM4
    #region DSP

    /// <summary>
    /// Elelctrode DacMux switch position.
    /// Electrode Dac switch is under control of FPGA.
    /// </summary>

	[Serializable]
	public enum ElectrodeDacMuxEnumNet : int
	{
		/// <summary>
		/// Each Stg member's value equals its number, and Ground is 0. In
		/// MEA4PDD_StimulationModeMEAS4_60I_EnumNet Ground is 2, so the two enums cannot share raw
		/// values.
		/// </summary>
		Ground	= 0,
		Stg1	= 1,
		Stg2	= 2,
		Stg3	= 3
	}

    /// <summary>
    /// MEA4PDD stimulation mode
    /// </summary>
	[Serializable]
	public enum MEA4PDD_StimulationMode_EnumNet: int
	{
		Bath		= 0,
		Reference	= 1
	}

    #endregion // DSP

    /// <summary>
    /// Hardware electrode configuration for reference loop.
    /// </summary>
	[Serializable]
	public enum ReferenceElectrodeModeEnumNet : int
	{
		/// <summary>
		/// SubtractFromAll is 3, which equals SubtractFromAllOther |
		/// SubtractFromReferenceElectrodeOnly, though the type carries no Flags attribute.
		/// </summary>
		SubtractionOff				= 0,
	
		SubtractFromAllOther		= 1,

		SubtractFromReferenceElectrodeOnly	= 2,

		SubtractFromAll				= 3
	}

	[Serializable]
	public enum ReferenceElectrodeSwitchPositionEnumNet : int
	{
		/// <summary>
		/// The value is an index, not the figure in the name: Ref8 is 1 and Ref32 is 4, with the
		/// name growing by 8 per step.
		/// </summary>
		off		= 0,
		Ref8	= 1,
		Ref16	= 2,
		Ref24	= 3,
		Ref32	= 4
	}

    [Serializable]
    public enum BranelorBusTypeEnumNet : int
	{
		/// <summary>
		/// UNDEFINED_BUS, not ANY_BUS, is what an unset field holds, since ANY_BUS is -1.
		/// </summary>
		BRANELOR_ANY_BUS			= -1,
        BRANELOR_UNDEFINED_BUS	=  0,
        BRANELOR_USB_BUS			=  1,
        BRANELOR_PCI_BUS			=  2
	}

    [Serializable]
    public enum BranelorUsbSpeedEnumNet : int
    {
		/// <summary>
		/// Speeds 0 to 3 rise in order, so a test such as speed &gt;= HighSpeed holds for high and
		/// super speed. UnknownSpeed is 0xff (255), however, and passes the same test, so it has to
		/// be excluded before comparing.
		/// </summary>
		LowSpeed		= 0,
		FullSpeed		= 1,
		HighSpeed		= 2,
        SuperSpeed      = 3,
		UnknownSpeed	= 0xff
	}

	[Serializable]
	public enum HeadstageIdEnumNet : int
	{
		/// <summary>
		/// Each value equals the matching headstage member of FpgaIdEnumNet (Mea2100 2 and
		/// Mea2100Headstage 2, Mea2100_256 15, LIH30ADCCtrl 66, DeviceHasNoHeadstage 0x1000), so a
		/// headstage number means the same device in either enum.
		/// </summary>
		DeviceNotConnected			= 0,
        Mea2100						= 2,
        Multiwell					= 4,
		PeltavikDacq					= 7,
		CmosMea						= 9,
		InvivoSignalCollectorUnit	= 12,
		InvitroSignalCollectorUnit  = 28,
		Mea2100_256                 = 15,
		W2100WirelessReceiver       = 17,
		W2100WirelessReceiverAnalog = 18,
		Mea2100_Lite                = 50,
		LIH30ADCCtrl                = 66,
		DeviceHasNoHeadstage        = 0x1000
	}

	/// <summary>
	/// The BranelorPortType selects which port number
	/// is used to for the following port function call.
	/// Use the THW users manual for more information.
	/// </summary>
	[Serializable]
	public enum PortDirectionEnumNet : int
	{
		/// <summary>
		/// This is used to write output values.
		/// </summary>
		Output	=	0,
		/// <summary>
		/// This is used to read input values.
		/// </summary>
		Input	=	1
	}

	[Serializable]
    public enum PulseGenerator_Mode_EnumNet : int
    {
        Off					= 0,
        AlwaysOn            = 1,
        Gated_Low_Active	= 2,
        Gated_High_Active	= 3
    }

	/// <summary>
	/// Voltage_5V0 is 0 although it is listed second, so an unset value means 5.0 V, not 3.3 V.
	/// </summary>
	[Serializable]
	public enum IoVoltageEnumNet : int
	{
		Voltage_3V3			= 1,
		Voltage_5V0			= 0
	}
        /// <summary>
        /// Positions in this map keep a fixed spacing: trigger statuses step by 2 and sidebands by
        /// 16. HS1Trigger1Status to HS1Trigger6Status is 100 to 110, HS1Sideband1 to HS1Sideband6
        /// is 112 to 192, and 192 + 16 = 208 is where the HS2 triggers begin. A member added in
        /// between must fit its gap, or later values would overlap it.
        /// </summary>
        [Serializable]
    public enum MEA2100DigitalSourceEnumNet : int
    {
        DigitalInOfOutPort   =  0,
        DigitalIn            = 16,
        DigitalPulse         = 32,
        Feedback             = 64,
        AuxIn                = 96,
        Zero                 = 98,
        One                  = 99,
        HS1Trigger1Status    = 100,
        HS1Trigger2Status    = 102,
        HS1Trigger3Status    = 104,
        HS1Trigger4Status    = 106,
        HS1Trigger5Status    = 108,
        HS1Trigger6Status    = 110,
        HS1Sideband1         = 112,
        HS1Sideband2         = 128,
        HS1Sideband3         = 144,
        HS1Sideband4         = 160,
        HS1Sideband5         = 176,
        HS1Sideband6         = 192,
        HS2Trigger1Status    = 208,
        HS2Trigger2Status    = 210,
        HS2Trigger3Status    = 212,
        HS2Trigger4Status    = 214,
        HS2Trigger5Status    = 216,
        HS2Trigger6Status    = 218,
        HS2Sideband1         = 220,
        HS2Sideband2         = 236,
        HS2Sideband3         = 252,
        HS2Sideband4         = 268,
        HS2Sideband5         = 284,
        HS2Sideband6         = 300,
        /// <summary>
        /// After HS2Sideband6 at 300 the tail keeps the spacing: 300 + 16 = 316, then 320, 336 and
        /// 368, and LastPosition 372 is the largest value.
        /// </summary>
        PulseGenerator       = 316,
        DigitalOutStimulator = 320,
        DigitalData          = 336,
        DeviceRunStatus      = 368,
        LastPosition         = 372,
    }
        /// <summary>
        /// The low members match SCUDigitalSourceEnumNet written in hex (DigitalPulse 256 = 0x100,
        /// AuxIn 768 = 0x300, PulseGenerator 776 = 0x308, DigitalData 1024 = 0x400). The exception
        /// is DeviceRunStatus, which is 772 here and 0x500 there.
        /// </summary>
        [Serializable]
    public enum MEA2100_256DigitalSourceEnumNet : int
    {
        DigitalInOfOutPort   =    0,
        DigitalIn            =   16,
        DigitalPulse         =  256,
        Feedback             =  512,
        AuxIn                =  768,
        Zero                 =  770,
        One                  =  771,
        DeviceRunStatus      =  772,
        PulseGenerator       =  776,
        DigitalOutStimulator =  784,
        DigitalData          = 1024,

        /// <summary>
        /// Headstage 1 starts at 16384 (0x4000) and headstage 2 at 32768 (0x8000). Inside each
        /// block, trigger statuses 1 to 16 step by 2 from the base, triggers 17 and 18 restart at
        /// base + 256, and sidebands start at base + 512 and step by 256. For example, HS2Sideband3
        /// = 32768 + 512 + 2 × 256 = 33792.
        /// </summary>
        HS1Trigger1Status    = 16384,
        HS1Trigger2Status    = 16386,
        HS1Trigger3Status    = 16388,
        HS1Trigger4Status    = 16390,
        HS1Trigger5Status    = 16392,
        HS1Trigger6Status    = 16394,
        HS1Trigger7Status    = 16396,
        HS1Trigger8Status    = 16398,
        HS1Trigger9Status    = 16400,
        HS1Trigger10Status   = 16402,
        HS1Trigger11Status   = 16404,
        HS1Trigger12Status   = 16406,
        HS1Trigger13Status   = 16408,
        HS1Trigger14Status   = 16410,
        HS1Trigger15Status   = 16412,
        HS1Trigger16Status   = 16414,
        HS1Trigger17Status   = 16640,
        HS1Trigger18Status   = 16642,
        HS1Sideband1         = 16896,
        HS1Sideband2         = 17152,
        HS1Sideband3         = 17408,
        HS1Sideband4         = 17664,
        HS1Sideband5         = 17920,
        HS1Sideband6         = 18176,
        HS1Sideband7         = 18432,
        HS1Sideband8         = 18688,
        HS1Sideband9         = 18944,
        HS1Sideband10        = 19200,
        HS1Sideband11        = 19456,
        HS1Sideband12        = 19712,
        HS1Sideband13        = 19968,
        HS1Sideband14        = 20224,
        HS1Sideband15        = 20480,
        HS1Sideband16        = 20736,
        HS1Sideband17        = 20992,
        HS1Sideband18        = 21248,

        HS2Trigger1Status    = 32768,
        HS2Trigger2Status    = 32770,
        HS2Trigger3Status    = 32772,
        HS2Trigger4Status    = 32774,
        HS2Trigger5Status    = 32776,
        HS2Trigger6Status    = 32778,
        HS2Trigger7Status    = 32780,
        HS2Trigger8Status    = 32782,
        HS2Trigger9Status    = 32784,
        HS2Trigger10Status   = 32786,
        HS2Trigger11Status   = 32788,
        HS2Trigger12Status   = 32790,
        HS2Trigger13Status   = 32792,
        HS2Trigger14Status   = 32794,
        HS2Trigger15Status   = 32796,
        HS2Trigger16Status   = 32798,
        HS2Trigger17Status   = 33024,
        HS2Trigger18Status   = 33026,
        HS2Sideband1         = 33280,
        HS2Sideband2         = 33536,
        HS2Sideband3         = 33792,
        HS2Sideband4         = 34048,
        HS2Sideband5         = 34304,
        HS2Sideband6         = 34560,
        HS2Sideband7         = 34816,
        HS2Sideband8         = 35072,
        HS2Sideband9         = 35328,
        HS2Sideband10        = 35584,
        HS2Sideband11        = 35840,
        HS2Sideband12        = 36096,
        HS2Sideband13        = 36352,
        HS2Sideband14        = 36608,
        HS2Sideband15        = 36864,
        HS2Sideband16        = 37120,
        HS2Sideband17        = 37376,
        HS2Sideband18        = 37632,
        /// <summary>
        /// 65280 is 0xFF00, the same LastPosition as in SCUDigitalSourceEnumNet.
        /// </summary>
        LastPosition		=  65280
    }
        /// <summary>
        /// Every member has the value of its namesake in MEA2100DigitalSourceEnumNet. Only triggers
        /// and sidebands 1 and 2 exist per headstage, so the slots for 3 to 6 stay empty; for
        /// example, nothing lies between HS1Trigger2Status 102 and HS1Sideband1 112.
        /// </summary>
        [Serializable]
    public enum MultiwellDigitalSourceEnumNet : int
    {
        DigitalInOfOutPort   =  0,
        DigitalIn            = 16,
        DigitalPulse         = 32,
        Feedback             = 64,
        AuxIn                = 96,
        Zero                 = 98,
        One                  = 99,
        HS1Trigger1Status    = 100,
        HS1Trigger2Status    = 102,
        HS1Sideband1         = 112,
        HS1Sideband2         = 128,
        HS2Trigger1Status    = 208,
        HS2Trigger2Status    = 210,
        HS2Sideband1         = 220,
        HS2Sideband2         = 236,
        PulseGenerator       = 316,
        DigitalOutStimulator = 320,
        DigitalData          = 336,
        DeviceRunStatus      = 368,
        LastPosition         = 372,
    }
        /// <summary>
        /// Headstage 2 electrodes are group 8, eight above headstage 1, the same split
        /// SCUDacqGroupChannelEnumNet uses between its two SCUs. Members are not in numeric order:
        /// DSPAnalogGroup 32 follows STG2DACSignalGroup 65.
        /// </summary>
        [Serializable]
    public enum MEA2100_256DacqGroupChannelEnumNet : int
    {
        HS1ElectrodeGroup       = 0,
        HS2ElectrodeGroup       = 8,
        InterfaceADCGroup       = 16,
        STG1DACSignalGroup      = 64,
        STG2DACSignalGroup      = 65,
        DSPAnalogGroup          = 32,
        DSPDigitalGroup        = 160,
        IFDigChannelsGroup      = 128,
        STG1TriggerStatusGroup  = 144,
        STG1SidebandsGroup      = 145,
        STG2TriggerStatusGroup  = 152,
        STG2SidebandsGroup      = 153,
        AudioTestChannelGroup   = 248,
        PacketFrameContextGroup = 255
    }
        /// <summary>
        /// 0x40 is 64 and 0xff is 255, the numbers STG1DACSignalGroup and PacketFrameContextGroup
        /// also have in MEA2100_256DacqGroupChannelEnumNet.
        /// </summary>
        [Serializable]
    public enum MEAPark_DacqGroupChannelEnumNet : int
    {
        ElectrodeGroup        = 0x00,
        STG1DACSignalGroup    = 0x40,
        PacketFrameContextGroup = 0xff
    }
        [Serializable]
    public enum MEA4PDD_StimulationModeMEAS4_60I_EnumNet : int
    {
        Open = 0,
        ToDAC = 1,
        Ground = 2
    }

    #endregion // MEA-SYSTEM4

    #region File Transfer Interface

    /// <summary>
    /// Progress is a plain int in both forms; the internal one only adds pThis, so the value needs
    /// no conversion.
    /// </summary>
    public delegate void OnUpdateFirmwareProgress(int progress);

    internal delegate void OnUpdateFirmwareProgressCallback(IntPtr pThis, int progress);

    /// <summary>
    /// The public form takes the message as a string, while OnUpdateFirmwareStatusChangeCallback
    /// hands it over as an IntPtr that has to be read as text first.
    /// </summary>
    public delegate void OnUpdateFirmwareStatusChange(string message);

    internal delegate void OnUpdateFirmwareStatusChangeCallback(IntPtr pThis, IntPtr msg);

    #endregion // File Transfer Interface

    #region USB device discovery

    /// <summary>
    /// One delegate type serves both arrival and removal, taking only the list entry.
    /// </summary>
    public delegate void OnDeviceArrivalRemoval(CBranelorUsbListEntryNet entry);

    /// <summary>
    /// entry is a native pointer; the public form receives a CBranelorUsbListEntryNet.
    /// </summary>
    internal delegate void OnDeviceArrivalRemovalCallback(IntPtr pThis, IntPtr entry);

    #endregion // USB device discovery

    #region STG200x


    public delegate void OnStg200xDataHandler(UInt32 trigger);

    internal delegate void OnStg200xDataHandlerCallback(IntPtr pThis, UInt32 trigger);

    public delegate void OnStg200xErrorHandler();

    internal delegate void OnStg200xErrorHandlerCallback(IntPtr pThis);
    #endregion // STG200x

    #region STG

    #endregion // STG

    #region Bioreactor Multiwell

    /// <summary>
    /// Both forms pass the three UInt32 values in the same order (temperature, plate state, switch
    /// state), so they can be forwarded positionally.
    /// </summary>
    public delegate void OnMwPollStatus(UInt32 CurrentTemp, UInt32 PlateState, UInt32 SwitchState);

    internal delegate void OnMwPollStatusCallback(IntPtr pThis, UInt32 CurrentTemp, UInt32 PlateState, UInt32 SwitchState);

    #endregion // Bioreactor Multiwell

    #region External USB device interface

    #endregion // External USB device interface

    #region Robooocyte and HiClamp interfaces

    public delegate void RoboStatusEventDelegate(Byte[] buffer);

    /// <summary>
    /// Unlike RoboStatusEventDelegate, this form passes size separately, because a raw pointer
    /// carries no length; building the Byte[] for the public delegate needs size bytes read from
    /// buffer.
    /// </summary>
    internal delegate void OnRoboStatusDelegate(IntPtr pThis, UInt32 size, IntPtr buffer);
        #endregion // Robooocyte and HiClamp interfaces

        /// <summary>
        /// Electrode groups are an SCU base plus a headstage index. SCU1 uses base 0 and SCU2 base
        /// 8, and headstages 1 to 4 add 0 to 3, so SCU2ElectrodeGroupHS3 = 8 + 2 = 10.
        /// </summary>
        [Serializable]
    public enum SCUDacqGroupChannelEnumNet : int
    {
        // 1st SCU plus 2nd SCU
        SCU1ElectrodeGroupHS1   = 0,
        SCU1ElectrodeGroupHS2   = 1,
        SCU1ElectrodeGroupHS3   = 2,
        SCU1ElectrodeGroupHS4   = 3,
        SCU2ElectrodeGroupHS1   = 8,
        SCU2ElectrodeGroupHS2   = 9,
        SCU2ElectrodeGroupHS3   = 10,
        SCU2ElectrodeGroupHS4   = 11,
        
        /// <summary>
        /// From here on each group has the same number as its namesake in
        /// MEA2100_256DacqGroupChannelEnumNet.
        /// </summary>
        InterfaceADCGroup             = 16,
        STG1DACSignalGroup            = 64,
        STG2DACSignalGroup            = 65,
        DSPAnalogGroup                = 32,
        DSPDigitalGroup               = 160,
        IFDigChannelsGroup            = 128,
        STG1TriggerStatusGroup        = 144,
        STG1SidebandsGroup            = 145,
        STG2TriggerStatusGroup        = 152,
        STG2SidebandsGroup            = 153,
        AudioTestChannelGroup         = 248,
        PacketFrameContextGroup       = 255
    }
    
    #region MEA-SYSTEM4 SCU 2 PC

        /// <summary>
        /// Uses the layout of MEA2100_256DigitalSourceEnumNet, with 0x4000 times the SCU number as
        /// the base. Trigger statuses sit at base + 2k, and sidebands and LED stimulators at base +
        /// 0x200 + 0x100k. For example, SCU2LEDStim4 = 0x8000 + 0x200 + 0xB00 = 0x8D00 (36096).
        /// </summary>
        [Serializable]
    public enum SCUDigitalSourceEnumNet : int
    {
        DigitalInOfOutPort         =        0,
        DigitalIn                  =       16,
        DigitalPulse               =      0x100,
        Feedback                   =      0x200,
        AuxIn                      =      0x300,
        Zero                       =      0x302,
        One                        =      0x303,
        PulseGenerator             =      0x308,
        DigitalOutStimulator       =      0x310,
        DigitalData                =      0x400,
        DeviceRunStatus            =      0x500,

        // 1st SCU Device
        SCU1DigitalData1             =     (0x0030 * 0x100),
        /// <summary>
        /// SCU1DigitalData1 is 0x30 × 0x100 = 0x3000 (12288) and this member is 0x31 × 0x100 =
        /// 12544, both below the 0x4000 block of SCU 1. The parentheses around 0x0030+1 are
        /// required, because without them multiplication binds first and the value becomes 0x130
        /// (304).
        /// </summary>
        SCU1DigitalData2             =     (0x0030+1) * 0x100,

        SCU1HS1Sideband1TriggerStatus=    (0x4000 * 1),
        SCU1HS1Sideband2TriggerStatus=    (0x4000 * 1)+2,
        SCU1HS2Sideband1TriggerStatus=    (0x4000 * 1)+4,
        SCU1HS2Sideband2TriggerStatus=    (0x4000 * 1)+6,
        SCU1HS3Sideband1TriggerStatus=    (0x4000 * 1)+8,
        SCU1HS3Sideband2TriggerStatus=    (0x4000 * 1)+10,
        SCU1HS4Sideband1TriggerStatus=    (0x4000 * 1)+12,
        SCU1HS4Sideband2TriggerStatus=    (0x4000 * 1)+14,

        /// <summary>
        /// The LED stimulator trigger statuses continue the step of 2 right after the sideband
        /// statuses: SCU1HS4Sideband2TriggerStatus is base + 14, so LEDStim1 starts at base + 16
        /// and LEDStim4 ends at base + 22 (16406).
        /// </summary>
        SCU1LEDStim1TriggerStatus    =    (0x4000 * 1)+16,
        SCU1LEDStim2TriggerStatus    =    (0x4000 * 1)+18,
        SCU1LEDStim3TriggerStatus    =    (0x4000 * 1)+20,
        SCU1LEDStim4TriggerStatus    =    (0x4000 * 1)+22,

        /// <summary>
        /// Sidebands start 0x200 above the block base, above the highest trigger status at base +
        /// 22, and step by 0x100, so SCU1HS1Sideband1 is 0x4200 (16896).
        /// </summary>
        SCU1HS1Sideband1                  = ((0x4000 * 1) + 0x200),
        SCU1HS1Sideband2                  = ((0x4000 * 1) + 0x200) + 0x100,
        SCU1HS2Sideband1                  = ((0x4000 * 1) + 0x200) + 0x200,
        SCU1HS2Sideband2                  = ((0x4000 * 1) + 0x200) + 0x300,
        SCU1HS3Sideband1                  = ((0x4000 * 1) + 0x200) + 0x400,
        SCU1HS3Sideband2                  = ((0x4000 * 1) + 0x200) + 0x500,
        SCU1HS4Sideband1                  = ((0x4000 * 1) + 0x200) + 0x600,
        SCU1HS4Sideband2                  = ((0x4000 * 1) + 0x200) + 0x700,


        /// <summary>
        /// The LED stimulators continue the 0x100 step after the eight sidebands, ending at 0x4D00
        /// (19712) for SCU1LEDStim4.
        /// </summary>
        SCU1LEDStim1                      = ((0x4000 * 1) + 0x200) + 0x800,
        SCU1LEDStim2                      = ((0x4000 * 1) + 0x200) + 0x900,
        SCU1LEDStim3                      = ((0x4000 * 1) + 0x200) + 0xA00,
        SCU1LEDStim4                      = ((0x4000 * 1) + 0x200) + 0xB00,

        // 2nd SCU Device
        SCU2DigitalData1             =     (0x0070 * 0x100),
        SCU2DigitalData2             =     (0x0070+1) * 0x100,

        /// <summary>
        /// SCU 2 repeats every SCU 1 offset shifted by 0x4000 (16384):
        /// SCU2HS1Sideband2TriggerStatus = 32768 + 2 = 32770, and its DigitalData pair sits at
        /// 0x7000 and 0x7100.
        /// </summary>
        SCU2HS1Sideband1TriggerStatus=    (0x4000 * 2),
        SCU2HS1Sideband2TriggerStatus=    (0x4000 * 2)+2,
        SCU2HS2Sideband1TriggerStatus=    (0x4000 * 2)+4,
        SCU2HS2Sideband2TriggerStatus=    (0x4000 * 2)+6,
        SCU2HS3Sideband1TriggerStatus=    (0x4000 * 2)+8,
        SCU2HS3Sideband2TriggerStatus=    (0x4000 * 2)+10,
        SCU2HS4Sideband1TriggerStatus=    (0x4000 * 2)+12,
        SCU2HS4Sideband2TriggerStatus=    (0x4000 * 2)+14,

        SCU2LEDStim1TriggerStatus    =    (0x4000 * 2)+16,
        SCU2LEDStim2TriggerStatus    =    (0x4000 * 2)+18,
        SCU2LEDStim3TriggerStatus    =    (0x4000 * 2)+20,
        SCU2LEDStim4TriggerStatus    =    (0x4000 * 2)+22,

        SCU2HS1Sideband1                  = ((0x4000 * 2) + 0x200),
        SCU2HS1Sideband2                  = ((0x4000 * 2) + 0x200) + 0x100,
        SCU2HS2Sideband1                  = ((0x4000 * 2) + 0x200) + 0x200,
        SCU2HS2Sideband2                  = ((0x4000 * 2) + 0x200) + 0x300,
        SCU2HS3Sideband1                  = ((0x4000 * 2) + 0x200) + 0x400,
        SCU2HS3Sideband2                  = ((0x4000 * 2) + 0x200) + 0x500,
        SCU2HS4Sideband1                  = ((0x4000 * 2) + 0x200) + 0x600,
        SCU2HS4Sideband2                  = ((0x4000 * 2) + 0x200) + 0x700,

        SCU2LEDStim1                      = ((0x4000 * 2) + 0x200) + 0x800,
        SCU2LEDStim2                      = ((0x4000 * 2) + 0x200) + 0x900,
        SCU2LEDStim3                      = ((0x4000 * 2) + 0x200) + 0xA00,
        SCU2LEDStim4                      = ((0x4000 * 2) + 0x200) + 0xB00,
        /// <summary>
        /// 0xff00 is 65280, the same LastPosition as in MEA2100_256DigitalSourceEnumNet.
        /// </summary>
        LastPosition         = 0xff00
    }
        /// <summary>
        /// Values equal the matching FpgaIdEnumNet headstage members (Me2100_32Xilinx 13,
        /// Mea2100Mini60PICiCE40 19, Binamo 40); Incub8 at 96 has no FpgaIdEnumNet counterpart.
        /// </summary>
        [Serializable]
    public enum SCU_HeadstageIdEnumNet : int
    {
        DeviceNotConnected = 0,
        Me2100_32Xilinx = 13,
        Me2100_32PICiCE40 = 29,
        Mea2100Mini60PICiCE40 = 19,
        Mea2100BetaScreen = 20,
        Me2100UPA32 = 21,
        MultiwellMini = 22,
        Mea2100Mini120 = 23,
        Mea2100Mini60ECP5 = 24,
        eCube = 25,
        Me2100Graphene16_32 = 30,
        GrapheneASIC = 31,
        WholeCellPatch = 32,
        MEA_Mini60_Impedance = 39,
        Binamo = 40,

        Incub8 = 96,
        DeviceHasNoHeadstage = 0x1000
    }

        #region LIH30

    [Serializable]
	public enum LIH30_EPC10_Bus_EnumNet : int
	{
        A = 0,
        B = 1
	}


        #endregion // LIH30

    #endregion // MEA-SYSTEM4 SCU 2 PC

    #region ICC
       
       #region Plate Clamp

        /// <summary>
        /// Defines the Lock state of the plate after Clamp.
        /// </summary>
        [Serializable]
        public enum PlateClampLockEnumNet : int
		{
			Lock		= 0,
			Unlock		= 1
		}
        [Serializable]
    public enum PlateClampEnumNet : int
    {
        Close               =   0,
        Open                =   1,
        Stop                =   2
    }

        #endregion // Plate Clamp

        #region Incub8 Adapter

        /// <summary>
        /// Each member carries a System.ComponentModel Description attribute that can be read by
        /// reflection for display text. The values are not contiguous (0, 17, 255), so any other
        /// number has neither a name nor a description.
        /// </summary>
        [Serializable]
    public enum Incub8AdapterEnumNet : int
    {
        [Description("No Adapter, Incub8 Plate")]
        Incub8Native        =   0,
        [Description("Adapter for Multiwell Plates")]
        Multiwell           =  17,
        [Description("Lid open, no Adapter and no Plate")]
        LidOpen             = 255
    }

        #endregion // Incub8 Adapter

        #region AE9C Charger

            /// <summary>
            /// csError is 7, the largest value; both 0 and 1 are idle states, so an idle check has
            /// to accept either.
            /// </summary>
            [Serializable]
		public enum MbcChannelStateEnumNet : int
		{
			csIdleNoBattery							= 0,
			csIdleChargeFinished					= 1,
			csCapacityTestPrecharge					= 2,
			csCapacityTestDischarge					= 3,
			csRefreshBattery						= 4,
			csCharge								= 5,
			csDischarge								= 6,
			csError									= 7
		}

            [Serializable]
		public enum MbcChargingModeEnumNet : int
		{
			StorageCharge				= 0,
			FullCharge					= 1
		}

            /// <summary>
            /// Values are indices, not capacities: rc100mAh is 1 and rc300mAh is 3, and
            /// rcGreater300mAh (4) is the single code for every capacity above that.
            /// </summary>
            [Serializable]
		public enum MbcRatedCapacityEnumNet : int
		{
            rc30mAh                 = 0,
			rc100mAh				= 1,
			rc200mAh				= 2,
			rc300mAh				= 3,
			rcGreater300mAh			= 4
		}

        #endregion // AE9C Charger

    #endregion // ICC

        [Serializable]
        public enum MeaLayoutEnumNet : int
        {
            mlUnknown = 0,
            mlMEA60 = 1
        }

    /// <summary>
    /// Microcontroller type
    /// </summary>
    [Serializable]
    public enum PicTypeNet : int
    {
        /// <summary>
        /// unknown µP type
        /// </summary>
        UnknownPic = 0,
        /// <summary>
        /// PIC18 type
        /// </summary>
        PIC18 = 1,
        /// <summary>
        /// PIC24 type
        /// </summary>
        PIC24 = 2,
        /// <summary>
        /// PIC32 type
        /// </summary>
        PIC32 = 3
    }
}
