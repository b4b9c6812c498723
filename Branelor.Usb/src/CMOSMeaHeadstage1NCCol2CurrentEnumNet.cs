/*
 * Single-member enum in which NCCol2Current is the only value, 1.
 */
using System;

namespace Branelor.Usb
{
    [Serializable]
    public enum CMOSMeaHeadstage1NCCol2CurrentEnumNet : int
    {
	    NCCol2Current = 0x1
    }
}
