/*
 * Names the LIH30 DAC channels, each numbered implicitly by position from 0.
 */
using System.Runtime.CompilerServices;
using System.Timers;

namespace Branelor.Usb
{
    public enum LIH30_DAC_Channel_EnumNet
    {
        User_DAC_0,
        User_DAC_1,
        User_DAC_2,
        Test_DAC_EPC10,
        /// <summary>
        /// ModulA_DAC0 is 4 and ModulD_DAC1 is 11; inserting or reordering members shifts every
        /// later value.
        /// </summary>
        ModulA_DAC0,
        ModulA_DAC1,
        ModulB_DAC0,
        ModulB_DAC1,
        ModulC_DAC0,
        ModulC_DAC1,
        ModulD_DAC0,
        ModulD_DAC1
    }
}
