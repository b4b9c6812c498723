/*
 * Device class deriving from CBelneVia that adds no state or members; its Dispose forwards to the
 * base unchanged.
 */
namespace Branelor.Usb
{
    using From = System.Runtime.CompilerServices.FixedAddressValueTypeAttribute;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Class CPositionImpDeviceNet
    ///  
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public class CPositionImpDeviceNet : CBelneVia
    {
        // Methods
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both paths pass the flag straight through.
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
