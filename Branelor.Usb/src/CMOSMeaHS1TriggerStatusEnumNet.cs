/*
 * One bit per trigger status, so several statuses combine in one int.
 */
using System;

namespace Branelor.Usb
{
    [Serializable]
    [Flags]
    public enum CMOSMeaHS1TriggerStatusEnumNet : int
    {
	    TriggerStatus1 = 0x1,
	    TriggerStatus2 = 0x2,
	    TriggerStatus3 = 0x4,
	    TriggerStatus4 = 0x8
    };
}
