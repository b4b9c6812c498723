/*
 * Six flag bits, 0x1 to 0x20, one per digital channel source, which combine by OR.
 */
using System;

namespace Branelor.Usb
{
    [Serializable]
    [Flags]
    public enum CMOSMeaIFDigChannelEnumNet: int
    {
	    DigitalMux = 0x1,
	    DigitalInPort = 0x2,
	    DigitalOutReg = 0x4,
	    FeedbackReg = 0x8,
	    DigitalReg = 0x10,
	    AuxPort = 0x20
    }
}
