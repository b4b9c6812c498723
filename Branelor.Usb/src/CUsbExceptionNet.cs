using System;

namespace Branelor.Usb
{
	/// <summary>
	/// Thrown by CBelneVia devices on a failure; holds the native error code.
	/// </summary>
	public class CUsbExceptionNet : Exception
	{
		public CUsbExceptionNet(uint code) : base(CBelneVia.GetErrorText(code))
		{
			this.ErrorCode = code;
		}

		public uint ErrorCode { get; private set; }
	}
}
