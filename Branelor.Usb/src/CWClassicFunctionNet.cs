/*
 * Subclass of CWirelessBaseFunctionNet that only forwards both constructor arguments to its base.
 */
namespace Branelor.Usb
{
	public class CWClassicFunctionNet : CWirelessBaseFunctionNet
	{
		public CWClassicFunctionNet(CBelneVia mcsusb, CBranelorUsbFunctionPointerContainer wClassicFuntionPointerContainer)
			: base(mcsusb, wClassicFuntionPointerContainer)
		{
		}
	}
}
