/*
 * Names the unit of an analog value, with Unknown as 0.
 */
using System;

namespace Branelor.Usb
{
    [Serializable]
    public enum AnalogUnitEnumNet : int
    {
        Unknown = 0,
        Volt = 1,
        Ampere = 2,
        Kelvin = 3
    }
}
