/*
 * Single-member enum in which NChipTemperature is the only value, 1.
 */
using System;

namespace Branelor.Usb
{
    [Serializable]
    public enum CMOSMeaHeadstage1NChipTempEnumNet : int
    {
        NChipTemperature = 0x1
    }
}
