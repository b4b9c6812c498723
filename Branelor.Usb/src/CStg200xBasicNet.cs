/*
 * Device class deriving from CBelneVia that adds an empty Cleanup step to managed disposal before
 * the base runs.
 */
namespace Branelor.Usb
{
    using From = System.Runtime.CompilerServices.FixedAddressValueTypeAttribute;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    
    [StructLayout(LayoutKind.Sequential)]
    public class CStg200xBasicNet : CBelneVia
    {
        // Methods
        private void Cleanup()
        {
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Because of the finally block, base.Dispose(true) runs even if Cleanup throws.
                try
                {
                    this.Cleanup();
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            else
            {
                base.Dispose(false);
            }
        }
        
        // Fields
        private unsafe CStg200xBasic* m_pDevice;
    }
}
