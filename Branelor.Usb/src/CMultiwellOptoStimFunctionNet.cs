/*
 * Exposes a device function by deriving from CBranelorUsbFunctionNet with no members of its own.
 * Construction hands the device and pointer container to the base, and disposal is forwarded
 * unchanged.
 */
namespace Branelor.Usb
{
    using From = System.Runtime.CompilerServices.FixedAddressValueTypeAttribute;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    using System.Security;
    
    /// <summary>
    /// Class CMultiwellOptoStimFunctionNet
    ///  
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class CMultiwellOptoStimFunctionNet : CBranelorUsbFunctionNet
    {
        // Methods
        public CMultiwellOptoStimFunctionNet(CBelneVia mcsusb, CBranelorUsbFunctionPointerContainer pMultiwellOptoStimFunctionPointerContainer)
            : base(mcsusb, pMultiwellOptoStimFunctionPointerContainer)
        {
        }
        
        [HandleProcessCorruptedStateExceptions, SecuritySafeCritical]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Either branch calls the base with the same flag, so this class releases nothing
            // itself.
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
