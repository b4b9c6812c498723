/*
 * Device class that exposes an RF function object through a read-only property and defers disposal
 * to the base.
 */
using System.Runtime.InteropServices;

namespace Branelor.Usb
{
    public class CPositionIIDeviceNet : CBelneVia
    {
        public CRFFunctionNet RFFunction
        {
            get { return m_pRFFunction; }
        }

        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			base.Dispose(disposing);
		}
		CRFFunctionNet m_pRFFunction;
    }
}
