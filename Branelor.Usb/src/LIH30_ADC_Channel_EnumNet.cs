/*
 * Names the LIH30 ADC channels, each numbered implicitly by position from 0.
 */
using System.Runtime.CompilerServices;
using System.Timers;

namespace Branelor.Usb
{
    public enum LIH30_ADC_Channel_EnumNet
    {
        User_ADC_0,
        User_ADC_1,
        User_ADC_2,
        User_ADC_3,
        User_ADC_4,
        Test_ADC_EPC10,
        /// <summary>
        /// ModulA_ADC0 is 6 and ModulD_ADC3 is 21; inserting or reordering members shifts every
        /// later value.
        /// </summary>
        ModulA_ADC0,
        ModulA_ADC1,
        ModulA_ADC2,
        ModulA_ADC3,
        ModulB_ADC0,
        ModulB_ADC1,
        ModulB_ADC2,
        ModulB_ADC3,
        ModulC_ADC0,
        ModulC_ADC1,
        ModulC_ADC2,
        ModulC_ADC3,
        ModulD_ADC0,
        ModulD_ADC1,
        ModulD_ADC2,
        ModulD_ADC3
    }
}
