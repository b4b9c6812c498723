/*
 * One bit per sideband vector, so values combine by bitwise OR.
 */
using System;

namespace Branelor.Usb
{
    [Serializable]
    [Flags]
    public enum  CMOSMeaHS1SidebandEnumNet: int
    {
	    SBSVector1 = 0x1,
	    SBSVector2 = 0x2,
	    SBSVector3 = 0x4,
	    SBSVector4 = 0x8
    };
}
