/*
 * Passes both constructor arguments straight to CBranelorUsbFunctionNet and adds no members.
 */
namespace Branelor.Usb
{
	public class CWirelessBaseFunctionNet : CBranelorUsbFunctionNet
	{
		public CWirelessBaseFunctionNet(CBelneVia mcsusb, CBranelorUsbFunctionPointerContainer mcsusbfunction)
			: base(mcsusb, mcsusbfunction)
		{
		}
	}
}
