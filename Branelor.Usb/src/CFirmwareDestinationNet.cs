namespace Branelor.Usb
{
    /// <summary>
    /// Several names share values, so converting a number back to a name is ambiguous.
    /// </summary>
    public enum CFirmwareDestinationNet : int
    {
        FPGA_NORMAL = 0,
        DSP = 0,
        USB = 1,
        MCU1 = 2,

        /// <summary>
        /// MCSBUS0 is 111, after MCSBUS15, not 96.
        /// </summary>
        MCSBUS1 = 96,
        MCSBUS2 = 97,
        MCSBUS3 = 98,
        MCSBUS4 = 99,
        MCSBUS5 = 100,
        MCSBUS6 = 101,
        MCSBUS7 = 102,
        MCSBUS8 = 103,
        MCSBUS9 = 104,
        MCSBUS10 = 105,
        MCSBUS11 = 106,
        MCSBUS12 = 107,
        MCSBUS13 = 108,
        MCSBUS14 = 109,
        MCSBUS15 = 110,
        MCSBUS0 = 111,

        /// <summary>
        /// Bus number adds a multiple of 256: BUS1MCSBUS1 is 256 plus 96, giving 352.
        /// </summary>
        BUSNUMBER0 = 0,
        BUS0MCSBUS1 = 96,
        BUS0MCSBUS2 = 97,
        BUS0MCSBUS3 = 98,
        BUS0MCSBUS4 = 99,
        BUS0MCSBUS5 = 100,
        BUS0MCSBUS6 = 101,
        BUS0MCSBUS7 = 102,
        BUS0MCSBUS8 = 103,
        BUS0MCSBUS9 = 104,
        BUS0MCSBUS10 = 105,
        BUS0MCSBUS11 = 106,
        BUS0MCSBUS12 = 107,
        BUS0MCSBUS13 = 108,
        BUS0MCSBUS14 = 109,
        BUS0MCSBUS15 = 110,
        BUS0MCSBUS0 = 111,

        BUSNUMBER1 = 256,
        BUS1MCSBUS1 = 352,
        BUS1MCSBUS2 = 353,
        BUS1MCSBUS3 = 354,
        BUS1MCSBUS4 = 355,
        BUS1MCSBUS5 = 356,
        BUS1MCSBUS6 = 357,
        BUS1MCSBUS7 = 358,
        BUS1MCSBUS8 = 359,
        BUS1MCSBUS9 = 360,
        BUS1MCSBUS10 = 361,
        BUS1MCSBUS11 = 362,
        BUS1MCSBUS12 = 363,
        BUS1MCSBUS13 = 364,
        BUS1MCSBUS14 = 365,
        BUS1MCSBUS15 = 366,
        BUS1MCSBUS0 = 367,

        BUSNUMBER2 = 512,
        BUS2MCSBUS1 = 608,
        BUS2MCSBUS2 = 609,
        BUS2MCSBUS3 = 610,
        BUS2MCSBUS4 = 611,
        BUS2MCSBUS5 = 612,
        BUS2MCSBUS6 = 613,
        BUS2MCSBUS7 = 614,
        BUS2MCSBUS8 = 615,
        BUS2MCSBUS9 = 616,
        BUS2MCSBUS10 = 617,
        BUS2MCSBUS11 = 618,
        BUS2MCSBUS12 = 619,
        BUS2MCSBUS13 = 620,
        BUS2MCSBUS14 = 621,
        BUS2MCSBUS15 = 622,
        BUS2MCSBUS0 = 623,

        PIC  = 130,
        PIC2 = 131,
        PIC3 = 132,
        PIC4 = 133,
        PIC5 = 134,
        PIC6 = 135,
        PIC7 = 136,
        PIC8 = 137,
        PIC9 = 138,
        PIC10 = 139,
        PIC11 = 140,
        PIC12 = 141,
        /// <summary>
        /// ChannelPIC equals PIC7 at 136.
        /// </summary>
        ChannelPIC = 136,

        /// <summary>
        /// This is the single bootstrap DSP connected directly to the USB processor
        /// </summary>
        Bootstrap = 16,

        /// <summary>
        /// This is the first of up to 3 other bootstrap DSPs
        /// which are connected to each other and to the USB processor
        /// </summary>
        BootstrapOtherCypress = 17,

        /// <summary>
        /// These are the 16 FPGAs which can be accessed at the same time.  When a new bitstream
        /// is downloaded to one of these, it is immediately active.
        /// </summary> 
        ALTERA = 64,
        /// <summary>
        /// FPGA2 to FPGA16 follow ALTERA at 64, so FPGA16 is 79.
        /// </summary>
        FPGA2 = 65,
        FPGA3 = 66,
        FPGA4 = 67,
        FPGA5 = 68,
        FPGA6 = 69,
        FPGA7 = 70,
        FPGA8 = 71,
        FPGA9 = 72,
        FPGA10 = 73,
        FPGA11 = 74,
        FPGA12 = 75,
        FPGA13 = 76,
        FPGA14 = 77,
        FPGA15 = 78,
        FPGA16 = 79,

        /// <summary>
        /// These are 16 FPGAs which are normally not addressable but can hold a bitstream in their
        /// flash memory which is activated by a reconfigure call.
        /// </summary>
        FPGA_GOLD = 256,
        /// <summary>
        /// Gold block is the plain FPGA value plus 256: 64 plus 256 gives 320.
        /// </summary>
        ALTERA_GOLD = 320,
        FPGA2_GOLD = 321,
        FPGA3_GOLD = 322,
        FPGA4_GOLD= 323,
        FPGA5_GOLD = 324,
        FPGA6_GOLD = 325,
        FPGA7_GOLD = 326,
        FPGA8_GOLD = 327,
        FPGA9_GOLD = 328,
        FPGA10_GOLD = 329,
        FPGA11_GOLD = 330,
        FPGA12_GOLD = 331,
        FPGA13_GOLD = 332,
        FPGA14_GOLD = 333,
        FPGA15_GOLD = 334,
        FPGA16_GOLD = 335,

        /// <summary>
        /// These are 16 FPGAs which are loaded at factory setup and which engineering can change via
        /// a debug interface
        /// </summary>
        FPGA_BASE =	512,
        /// <summary>
        /// Base block adds 512: 64 plus 512 gives 576.
        /// </summary>
        ALTERA_BASE = 576,
        FPGA2_BASE = 577,
        FPGA3_BASE = 578,
        FPGA4_BASE = 579,
        FPGA5_BASE = 580,
        FPGA6_BASE = 581,
        FPGA7_BASE = 582,
        FPGA8_BASE = 583,
        FPGA9_BASE = 584,
        FPGA10_BASE = 585,
        FPGA11_BASE = 586,
        FPGA12_BASE = 587,
        FPGA13_BASE = 588,
        FPGA14_BASE = 589,
        FPGA15_BASE = 590,
        FPGA16_BASE = 591,

        /// <summary>
        /// These are 16 FPGAs which are hardcoded to just read from their flash memory and never
        /// holds an fpga bitstream of its own. And another 16 FPGAs which hold the bitstream for the USB processor.
        /// </summary>
        FPGA_BOOTSTRAP = 768,
        /// <summary>
        /// Bootstrap block adds 768: 64 plus 768 gives 832.
        /// </summary>
        ALTERA_BOOTSTRAP = 832,

        /// <summary>
        /// The mask and shift values for extracting the destination target from dest (for non-FX3 hardware)
        /// </summary>
        DEST_TARGET1 = (1 << 12),
        /// <summary>
        /// Target number sits in bits 12 to 15; DEST_TARGET2 is 8192.
        /// </summary>
        DEST_TARGET2 = (2 << 12),  
        DEST_TARGET3 = (3 << 12),
        DEST_TARGET4 = (4 << 12),
        DEST_TARGET5 = (5 << 12),
        DEST_TARGET6 = (6 << 12),
        DEST_TARGET7 = (7 << 12),
        DEST_TARGET8 = (8 << 12),
        DEST_TARGET9 = (9 << 12),
        DEST_TARGET10 = (10 << 12),
        DEST_TARGET11 = (11 << 12),
        DEST_TARGET12 = (12 << 12),
        DEST_TARGET13 = (13 << 12),
        DEST_TARGET14 = (14 << 12),
        DEST_TARGET15 = (15 << 12),
        /// <summary>
        /// Mask 0xF000 extracts the target bits from a destination value.
        /// </summary>
        DEST_TARGET_MASK = (15 << 12),

        /// <summary>
        /// FX3 hardware uses a wider mask over bits 8 to 15.
        /// </summary>
        DEST_FX3_TARGET_MASK = 0xFF00,		

        /// <summary>
        /// Combines device code with a target: 64 plus 4096 gives 4160.
        /// </summary>
        ALTERA_TARGET1 = (64 | (1<<12)),
        ALTERA_TARGET2 = (64 | (2<<12)),
        ALTERA_TARGET3 = (64 | (3<<12)),

        USB_TARGET1 = (1 | (1<<12)),
        USB_TARGET2 = (1 | (2<<12)),
        USB_TARGET3 = (1 | (3<<12)),

        /// <summary>
        /// Negative marks a destination that could not be determined.
        /// </summary>
        UnknownDest = -1
    }
}
