using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Branelor.Usb
{
	/// <summary>
	/// Communication's class to the TCX dongle for USB communication.
	/// </summary>
	public class CTcxDeviceNet : CBelneVia
	{
		#region Members
		/// <summary>
		/// Pointer to the C++ object.
		/// </summary>
		private unsafe CTCXDevice* pTcxDevice;
		#endregion

		/// <summary>
		/// The base Dispose(true) runs in finally so the connection closes even if managed cleanup
		/// throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeManaged();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		private void DisposeManaged()
		{

		}
	}
}
