/*
 * Forwards construction to CBranelorUsbFunctionNet and overrides Dispose to run its empty release
 * hooks before the base disposal.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
namespace Branelor.Usb
{
	public class CMeFunctionNet : CBranelorUsbFunctionNet
	{
		public CMeFunctionNet(CBelneVia mcsusb, CBranelorUsbFunctionPointerContainer meFunctionPointerContainer)
			: base(mcsusb, meFunctionPointerContainer)
		{
		}

		private void ReleaseManagedResources()
		{
		}

		private void ReleaseUnmanagedResources()
		{
		}

		/// <summary>
		/// The try/finally makes base.Dispose run with the same flag even if a release hook throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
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
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					ReleaseUnmanagedResources();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}
	}
}
