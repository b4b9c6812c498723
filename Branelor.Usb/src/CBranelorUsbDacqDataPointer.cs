/*
 * Wraps a raw 16-bit sample buffer and keeps a second view of the same address as 32-bit words.
 */
namespace Branelor.Usb {
    public class CBranelorUsbDacqDataPointer {
        internal unsafe ushort* pBuffer;
        internal unsafe uint* pBuffer32;

        internal unsafe CBranelorUsbDacqDataPointer(ushort* buffer) {
            this.pBuffer = buffer;
            this.pBuffer32 = (uint*)buffer;
        }
    }
}
