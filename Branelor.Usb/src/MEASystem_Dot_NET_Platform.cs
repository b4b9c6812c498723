/*
 * Holds two platform enums: a bit-flag set choosing which digital sources enter the datastream,
 * and the electrode mode.
 */
using System;



namespace Branelor.Usb {
        /// <summary>
        /// Every member except None is one bit and members combine with |, so DigitalIn |
        /// DigitalOut = 24; each Hs2 flag is its Hs1 flag shifted left by 8 (65536 becomes
        /// 16777216).
        /// </summary>
        [Serializable]
        [Flags]
    public enum DigitalDatastreamEnableEnumNet : int
    {
        None               =      0,
        Mux                =      1,
        MuxOtherDevice     =      2,
        DigitalInReserverd      =      4,
        DigitalIn          =      8,
        DigitalOut         =     16,
        DigitalOutReserved =     32,
        RegisterLow        =     64,
        RegisterHigh       =    128,
        FeedbackLow        =    256,
        FeedbackHigh       =    512,
        Aux                =   1024,
        PeriodicPulse      =   2048,
        DigOutStim         =   4096,
        Hs1Digital         =  32768,
        Hs1Trigger         =  65536,
        Hs1SidebandLow     = 131072,
        Hs1SidebandHigh    = 262144,
        Hs2Digital         = 8388608,
        Hs2Trigger         =16777216,
        Hs2SidebandLow     =33554432,
        Hs2SidebandHigh    =67108864,
    }

        /// <summary>
        /// emManual is 3; the values 1 and 2 have no name.
        /// </summary>
        [Serializable]
    public enum ElectrodeModeEnumNet : int
    {
        emAutomatic = 0,
        emManual = 3,
    };

}
