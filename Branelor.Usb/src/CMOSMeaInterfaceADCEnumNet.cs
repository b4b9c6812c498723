/*
 * Eight IF channels, one bit each from 0x1 to 0x80, so any subset fits in the low byte; channels 1
 * and 3 give 0x5.
 */
using System;

namespace Branelor.Usb
{
    [Serializable]
    [Flags]
    public enum CMOSMeaInterfaceADCEnumNet : int
    {
	    IFChannel1 = 0x1,
	    IFChannel2 = 0x2,
	    IFChannel3 = 0x4,
	    IFChannel4 = 0x8,
	    IFChannel5 = 0x10,
	    IFChannel6 = 0x20,
	    IFChannel7 = 0x40,
	    IFChannel8 = 0x80
    }
}
