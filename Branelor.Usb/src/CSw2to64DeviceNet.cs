using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Branelor.Usb
{
	/// <summary>
	/// Communication's class to the SW2TO64 device.
	/// </summary>
	public class CSw2to64DeviceNet : CBelneVia
	{
		#region Members
		/// <summary>
		/// Pointer to the C++ object.
		/// </summary>
		private unsafe CSw2to64Device* m_pSW2TO64Device;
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
