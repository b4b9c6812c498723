/*
 * Device class that exposes a stim function object through a read-only property. Disposal goes
 * straight to the base.
 */
using System.Runtime.InteropServices;

namespace Branelor.Usb
{
    public class CMEA4PDDDeviceNet : CMeaUSBDeviceNet
    {
        public CMEA4PDDStimFunctionNet MEA4PDDStimFunction
        {
            get { return m_pMEA4PDDStimFunction; }
        }

		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			base.Dispose(disposing);
		}
		CMEA4PDDStimFunctionNet m_pMEA4PDDStimFunction;
    }
}
