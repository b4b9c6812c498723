/*
 * Exposes a device function by deriving from CBranelorUsbFunctionNet with no members of its own.
 * Construction passes the device and pointer container straight to the base, and disposal is
 * forwarded unchanged.
 */
namespace Branelor.Usb
{
    using From = System.Runtime.CompilerServices.FixedAddressValueTypeAttribute;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Security;

    /// <summary>
    /// Class CDigOutStimulatorFunctionNet
    ///  
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class CDigOutStimulatorFunctionNet : CBranelorUsbFunctionNet
    {
        // Methods
        public CDigOutStimulatorFunctionNet(CBelneVia mcsusb, CBranelorUsbFunctionPointerContainer pDigOutStimulatorFunctionPointerContainer)
            : base(mcsusb, pDigOutStimulatorFunctionPointerContainer)
        {
        }
        
        [HandleProcessCorruptedStateExceptions, SecuritySafeCritical]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Either branch calls the base with the same flag, so nothing is released here.
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
    }
}
