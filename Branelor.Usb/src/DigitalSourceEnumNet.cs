/*
 * Names digital signal sources with explicit values of the default int type; the values are not
 * contiguous, so an int cast to this enum that falls between them, such as 17, matches no member.
 */
namespace Branelor.Usb
{
    public enum DigitalSourceEnumNet
    {
        DigitalInOfOutPort           = 0,
        DigitalIn                    = 16,
        DigitalPulse                 = 32,
        Feedback                     = 64,
        AuxIn                        = 96,
        Zero                         = 98,
        One                          = 99,
        /// <summary>
        /// Trigger status members step by 2, from 100 to 110 for HS1 and from 208 to 218 for HS2.
        /// </summary>
        HS1Trigger1Status            = 100,
        HS1Trigger2Status            = 102,
        HS1Trigger3Status            = 104,
        HS1Trigger4Status            = 106,
        HS1Trigger5Status            = 108,
        HS1Trigger6Status            = 110,
        /// <summary>
        /// Sideband members step by 16, so HS1Sideband6 at 192 is followed by HS2Trigger1Status at
        /// 208.
        /// </summary>
        HS1Sideband1                 = 112,
        HS1Sideband2                 = 128,
        HS1Sideband3                 = 144,
        HS1Sideband4                 = 160,
        HS1Sideband5                 = 176,
        HS1Sideband6                 = 192,
        HS2Trigger1Status            = 208,
        HS2Trigger2Status            = 210,
        HS2Trigger3Status            = 212,
        HS2Trigger4Status            = 214,
        HS2Trigger5Status            = 216,
        HS2Trigger6Status            = 218,
        HS2Sideband1                 = 220,
        HS2Sideband2                 = 236,
        HS2Sideband3                 = 252,
        HS2Sideband4                 = 268,
        HS2Sideband5                 = 284,
        HS2Sideband6                 = 300,
        PulseGenerator               = 316,
        DigitalOutStimulator         = 320,
        DigitalData                  = 336,
        DeviceRunStatus              = 368,
        /// <summary>
        /// LastPosition, at 372, is the largest value, 4 above DeviceRunStatus.
        /// </summary>
        LastPosition                 = 372
    }
}
