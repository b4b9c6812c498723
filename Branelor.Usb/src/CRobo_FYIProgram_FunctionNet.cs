namespace Branelor.Usb
{
	/// <summary>
	/// Thin wrapper; all behaviour comes from CBranelorUsbFunctionNet through the pointer
	/// container.
	/// </summary>
	public class CRobo_FYIProgram_FunctionNet : CBranelorUsbFunctionNet
	{
		public CRobo_FYIProgram_FunctionNet(CBelneVia mcsusb, CBranelorUsbFunctionPointerContainer robo_FYIProgram_FunctionPointerContainer) : base(mcsusb, robo_FYIProgram_FunctionPointerContainer)
		{
		}
	}
}
