/*
 * Cyclic voltammetry function wrapper that adds nothing to its base. The device and pointer
 * container go straight to the base constructor.
 */
using System.Runtime.InteropServices;

namespace Branelor.Usb
{
    public class CCyclicVoltammetryFunctionNet : CBranelorUsbFunctionNet
    {
        public CCyclicVoltammetryFunctionNet(
            CBelneVia mcsusb,
            CBranelorUsbFunctionPointerContainer pCyclicVoltammetryFunctionPointerContainer) :
            base(mcsusb, pCyclicVoltammetryFunctionPointerContainer)
        {
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Forwarding disposing unchanged leaves the base to choose what to release.
			base.Dispose(disposing);
		}
    }
}
