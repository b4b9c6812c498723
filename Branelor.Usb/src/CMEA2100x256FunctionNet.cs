/*
 * Exposes a device function by deriving from CBranelorUsbFunctionNet with no members of its own.
 * The constructor passes the device and pointer container to the base, and disposal forwards to
 * it.
 */
namespace Branelor.Usb
{
    using From = System.Runtime.CompilerServices.FixedAddressValueTypeAttribute;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Class CMEA2100x256FunctionNet
    ///  
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class CMEA2100x256FunctionNet : CBranelorUsbFunctionNet
    {
        // Methods
        public CMEA2100x256FunctionNet(CBelneVia mcsusb, CBranelorUsbFunctionPointerContainer pMEA2100x256FunctionPointerContainer)
            : base(mcsusb, pMEA2100x256FunctionPointerContainer)
        {
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches forward the same flag, so disposal is purely the base behaviour.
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
