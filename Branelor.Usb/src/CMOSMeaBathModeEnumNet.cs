/*
 * Three bath modes whose values run downward, from Ground at 2 to CurrentMeasure at 0.
 */
using System;

namespace Branelor.Usb
{
    [Serializable]
    public enum CMOSMeaBathModeEnumNet : int
    {
        Ground = 2,
        Stimulation = 1,
        CurrentMeasure = 0
    }
}
