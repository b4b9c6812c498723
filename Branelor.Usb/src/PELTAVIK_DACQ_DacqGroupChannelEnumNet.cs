/*
 * Gives fixed integer codes to named channel groups, which are not in sequence.
 */
namespace Branelor.Usb
{
    public enum PELTAVIK_DACQ_DacqGroupChannelEnumNet
    {
        HS1ElectrodeGroup = 0x00,
        /// <summary>
        /// Each HS2 value is its HS1 counterpart plus 0x08.
        /// </summary>
        HS2ElectrodeGroup = 0x08,
        InterfaceADCGroup = 0x10,
        DSPAnalogGroup = 0x20,
        DSPDigitalGroup = 0xA0,
        IFDigChannelsGroup = 0x80,
        HS1DigitalInfoGroup = 0x92,
        HS2DigitalInfoGroup = 0x9A,
        PacketFrameContextGroup = 0xFF
    }
}
