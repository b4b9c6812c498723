/*
 * Digital source codes that are not contiguous. Zero and One are 0x62 and 0x63, the three trigger
 * statuses step by 2 from 0x64, and the three sidebands step by 0x10 from 0x70.
 */
using System;

namespace Branelor.Usb
{
    [Serializable]
    public enum CMOSMEA5000DigitalSourceEnumNet : int
    {
        DigitalInOfOutPort = 0x00,
        DigitalIn = 0x10,
        DigitalPulse = 0x20,
        Feedback = 0x40,
        AuxIn = 0x60,
        Zero = 0x62,
        One = 0x63,
        HS1Trigger1Status = 0x64,
        HS1Trigger2Status = 0x66,
        HS1Trigger3Status = 0x68,
        HS1Sideband1 = 0x70,
        HS1Sideband2 = 0x80,
        HS1Sideband3 = 0x90,
        PulseGenerator = 0x13c,
        DigitalOutStimulator = 0x140,
        DigitalData = 0x150,
        DeviceRunStatus = 0x170,
        LastPosition = 0x174
    }
}
