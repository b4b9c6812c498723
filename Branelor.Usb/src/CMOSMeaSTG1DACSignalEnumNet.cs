/*
 * One bit per DAC channel, 1 to 4, so channels combine by OR.
 */
using System;

namespace Branelor.Usb
{
    [Serializable]
    [Flags]
    public enum CMOSMeaSTG1DACSignalEnumNet : int
    {
	    DAC1Channel = 0x1,
	    DAC2Channel = 0x2,
	    DAC3Channel = 0x4,
	    DAC4Channel = 0x8
    }
}
