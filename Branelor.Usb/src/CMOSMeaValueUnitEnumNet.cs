/*
 * The second hex digit groups the units: 0x01x for volts, 0x02x for amperes and 0x03x for
 * temperature.
 */
using System;

namespace Branelor.Usb
{
    [Serializable]
    public enum CMOSMeaValueUnitEnumNet : int
    {
        NoUnit = 0x000,
        NanoVolt = 0x011,
        PicoAmpere = 0x021,
        NanoAmpere = 0x022,
        MicroAmpere = 0x023,
        MilliDegreeCelsius = 0x031
    }
}
