/*
 * Derives from CBranelorUsbFunctionNet without adding behavior. Its release helpers are empty, and
 * its Dispose override passes disposing straight to the base.
 */
using Branelor.Usb;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Branelor.Usb
{
	public class CProgramPressureCurveNet : CBranelorUsbFunctionNet
	{
		unsafe CProgramPressureCurve *m_pDevice;
		void ReleaseManaged()
		{
		}
		void ReleaseUnmanaged()
		{
		}
        #region Dispose
        [HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
				base.Dispose(disposing);
			else
				base.Dispose(false);
		}
        #endregion
    }
}
