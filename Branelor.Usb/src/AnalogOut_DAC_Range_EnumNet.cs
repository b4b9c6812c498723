/*
 * Names the three analog output DAC voltage ranges as int values 0 to 2.
 */
using System;

namespace Branelor.Usb
{
    [Serializable]
    public enum AnalogOut_DAC_Range_EnumNet : int
    {
        PlusMinus2Comma5Volts = 0,
        PlusMinus5Volts = 1,
        PlusMinus10Volts = 2
    }
}
