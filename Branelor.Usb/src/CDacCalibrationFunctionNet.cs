/*
 * Exposes a device function by deriving from CBranelorUsbFunctionNet and adding nothing of its
 * own. The constructor hands the device and pointer container to the base, and disposal forwards
 * to it.
 */
namespace Branelor.Usb
{
    using From = System.Runtime.CompilerServices.FixedAddressValueTypeAttribute;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Security;
    
    [StructLayout(LayoutKind.Sequential)]
    public class CDacCalibrationFunctionNet : CBranelorUsbFunctionNet
    {
        // Methods
        public CDacCalibrationFunctionNet(CBelneVia mcsusb, CBranelorUsbFunctionPointerContainer pDacCalibrationFunctionPointerContainer)
            : base(mcsusb, pDacCalibrationFunctionPointerContainer)
        {
        }
        
        [HandleProcessCorruptedStateExceptions, SecuritySafeCritical]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches pass the same flag on, so disposal is exactly the base behaviour.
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
