/*
 * Device class that derives from CMeaUSBDeviceNet and adds a read-only StimulusFunction property
 * over a private field. Disposal forwards to the base.
 */
namespace Branelor.Usb
{
    using From = System.Runtime.CompilerServices.FixedAddressValueTypeAttribute;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    
    [StructLayout(LayoutKind.Sequential)]
    public class CLIH3DeviceNet : CMeaUSBDeviceNet
    {
        // Methods
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches hand the same flag to the base; the stimulus field is not touched
            // here.
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
        
        // Fields
        private CStimulusFunctionNet m_pStimulusFunction;
        
        // Properties
        public CStimulusFunctionNet StimulusFunction
        {
            get
            {
                return this.m_pStimulusFunction;
            }
        }
    }
}
