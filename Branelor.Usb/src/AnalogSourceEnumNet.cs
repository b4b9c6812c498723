/*
 * Names three analog sources as serializable int values 0, 1 and 2.
 */
using System;

namespace Branelor.Usb
{
    [Serializable]
    public enum AnalogSourceEnumNet : int
    {
        AnalogSource_HS1 = 0,
        AnalogSource_HS2 = 1,
        AnalogSource_IF = 2
    }
}
