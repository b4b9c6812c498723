using System.Runtime.InteropServices;

namespace Branelor.Usb
{
    /// <summary>
    /// Device wrapper whose only added member is the Callezo Ussing function, exposed read-only.
    /// </summary>
    public class CCallezoUssingDeviceNet : CMeaUSBDeviceNet
    {
        public CCallezoUssingFunctionNet CallezoUssingFunction
        {
            get { return m_pCallezoUssingFunction; }
        }

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			base.Dispose(disposing);
		}
		CCallezoUssingFunctionNet m_pCallezoUssingFunction;

    }
}
