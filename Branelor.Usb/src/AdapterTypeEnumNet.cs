namespace Branelor.Usb
{
    /// <summary>
    /// Values from None run in sequence, so PELTAVIK_Reserved is 18; Ci4600Intan skips to 20.
    /// </summary>
    public enum AdapterTypeEnumNet : int
    {
        None = 0,
        MEA60,
        MEA2x60,
        MEA120,
        MEA32,
        MEA2x32,
        Multiwell96,
        WirelessTestAdapter,
        MEA252,
        MEA_2_252_2,
        MEA_2_252_2_6Well,
        MEA_2_252_2_9Well,
        MEA_2_252_2_Test,
        PELTAVIK_5,
        PELTAVIK_15,
        PELTAVIK_31,
        PELTAVIK_63,
        PELTAVIK_127,
        PELTAVIK_Reserved,
        Ci4600Intan = 20,
        /// <summary>
        /// High sentinels for undetected and not-relevant adapters.
        /// </summary>
        Unknown = 9998,
        NotApplicable = 9999
    }
}
