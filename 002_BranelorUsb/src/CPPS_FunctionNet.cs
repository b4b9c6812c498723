using Branelor.Usb;

namespace Branelor.Usb
{
	/// <summary>
	/// Adds nothing to the base class; all behaviour comes from CBranelorUsbFunctionNet and the
	/// pointer container passed in.
	/// </summary>
	public class CPPS_FunctionNet : CBranelorUsbFunctionNet
	{
        /// <summary>
        /// Gets a instance of CPPS_FunctionNet.
        /// </summary>
        /// <param name="mcsusb">The CBelneVia base object.</param>
        /// <param name="cPPS_FunctionPointerContainer">The CBranelorUsbFunctionPointerContainer object.</param>
        public CPPS_FunctionNet(CBelneVia mcsusb, CBranelorUsbFunctionPointerContainer cPPS_FunctionPointerContainer) : base(mcsusb, cPPS_FunctionPointerContainer)
		{
		}
	}
}
