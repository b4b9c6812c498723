/*
 * Single-member enum in which NCBathCurrent is the only value, 1.
 */
using System;

namespace Branelor.Usb
{
    [Serializable]
    public enum  CMOSMeaHeadstage1NCBathCurrentEnumNet : int
    {
	    NCBathCurrent = 0x1
    }
}
