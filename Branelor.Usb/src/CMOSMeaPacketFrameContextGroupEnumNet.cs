/*
 * Four bits select packet frame context groups, so Timestamp | EOFAndCRC gives 0xC.
 */
using System;

namespace Branelor.Usb
{
    [Serializable]
    [Flags]
    public enum CMOSMeaPacketFrameContextGroupEnumNet : int
    {
	    SOFAndCTRLword = 0x1,
        ChecksumAndPacketCounter = 0x2,
	    Timestamp = 0x4,
	    EOFAndCRC = 0x8
    }
    
}
