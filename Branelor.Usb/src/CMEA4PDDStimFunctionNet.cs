/*
 * Stim function wrapper whose disposal splits by path. An explicit Dispose runs the managed
 * cleanup hook, and a finalizer-driven one runs the native hook. Both hooks are empty, and the
 * base dispose runs on either path.
 */
using System.Runtime.InteropServices;

namespace Branelor.Usb
{
    public class CMEA4PDDStimFunctionNet : CBranelorUsbFunctionNet
    {
        public CMEA4PDDStimFunctionNet(CBelneVia mcsusb,
            CBranelorUsbFunctionPointerContainer pMEA4PDDStimFunctionPointerContainer) :
            base(mcsusb, pMEA4PDDStimFunctionPointerContainer)
        {
        }

        void ReleaseManagedResources()
        {
        }

        void ReleaseNativeResources()
        {
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseManagedResources();
				}
				finally
				{
					// The finally makes the base release run even if the hook throws.
					base.Dispose(true);
				}
				// Returning here keeps the native hook from also running on the explicit path.
				return;
			}

			try
			{
				ReleaseNativeResources();
			}
			finally
			{
				base.Dispose(false);
			}
		}
    }
}
