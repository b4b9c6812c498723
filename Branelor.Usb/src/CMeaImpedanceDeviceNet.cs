/*
 * Returns two scaled register values when the device reports the Incub8_ICC product. Any other
 * product gets fixed defaults of 0.0 and 1.06.
 */
using System.Runtime.InteropServices;

namespace Branelor.Usb
{
    public class CMeaImpedanceDeviceNet : CBelneVia
    {
        public double GetPhaseOffset()
        {
            if(GetDeviceId().IdProduct == ProductIdEnumNet.Incub8_ICC) {
                // Dividing by 10.0 scales the raw register value, so 125 becomes 12.5.
                return ReadRegister(0xFFFFu) / 10.0;
            } else {
                return 0.0;
            }
        }

        public double GetAmpFactor()
        {
            if(GetDeviceId().IdProduct == ProductIdEnumNet.Incub8_ICC) {
                // Dividing by 1000.0 turns a raw 1060 into 1.06, the same as the default for other
                // products.
                return ReadRegister(0xFFFEu) / 1000.0;
            } else {
                return 1.06;
            }
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			base.Dispose(disposing);
		}
    }
}
