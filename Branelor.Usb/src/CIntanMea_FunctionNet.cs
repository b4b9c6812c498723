/*
 * Thin function wrapper that hands the device and a caller-built pointer container straight to
 * CBranelorUsbFunctionNet.
 */
using Branelor.Usb;

namespace Branelor.Usb
{
    public class CIntanMea_FunctionNet : CBranelorUsbFunctionNet
    {
        public CIntanMea_FunctionNet(CBelneVia mcsusb, CBranelorUsbFunctionPointerContainer intalMea_FunctionPointerContainer)
            : base(mcsusb, intalMea_FunctionPointerContainer) { }
    }
}
