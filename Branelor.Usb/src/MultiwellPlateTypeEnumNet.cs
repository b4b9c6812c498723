namespace Branelor.Usb
{
    /// <summary>
    /// Values are fixed numeric codes reported by the device, so existing numbers must not be
    /// renumbered or reused; codes are not contiguous.
    /// </summary>
    public enum MultiwellPlateTypeEnumNet
    {
        Plate_Dummy = 0,
        Plate_24W700_100FMA = 1,
        Plate_24W030MGA = 2,
        Plate_72W500_100PMA = 3,
        Plate_72W500_100FMA = 5,
        Plate_24W700_100FMB = 6,
        Plate_96W700_100FMA = 7,
        Plate_96W300_80_1152FMA = 33,
        Plate_96W400_80_1152FMB = 36,
        Plate_24W300_30_1152GBA = 40,
        Plate_24W700_100FMC = 44,
        Plate_96W700_100FMB = 48,
        Plate_96W700_100GBC = 49,
        Plate_96W700_100GBD = 51,
        Plate_24W700_100PBB = 60,
        Plate_96W700_100PBB = 61,

        // MEA8
        Plate_ICB8_24W700_100P8A = 80,
        Plate_ICB8_96W700_100P8A = 81,
        Plate_ICB8_24W700_100F8A = 82,

        /// <summary>
        /// Code 126 is a second dummy plate value that must stay defined.
        /// </summary>
        Plate_Dummy_126 = 126,  // Keep me!

        Plate_24W300_30GMA = 193,   // Special "Neuro" plate, produced for 24well1Pr-2000s in 12/06
        Plate_96W700_100GMA = 194,  // Special "Neuro" plate, produced for 96well1Pr-2000s in 12/06

        Plate_24W300_30GBA = 195,   // Special "PhotoDis" plate, produced for 24well1Pr-2000s, first production.
        Plate_96W700_100GBA = 224,  // Special "PhotoDis" plate, produced for 96well1Pr-2000s, first production.

        Plate_24W300_30GBB = 232,   // Special "PhotoDis" plate, produced for 24well1Pr-2000s, second production
        Plate_96W700_100GBB = 244,  // Special "PhotoDis" plate, produced for 96well1Pr-2000s, second production

        /// <summary>
        /// 255 is the largest byte value and marks that no plate is present, as distinct from
        /// Plate_Dummy at 0.
        /// </summary>
        No_Plate = 255
    }
}
