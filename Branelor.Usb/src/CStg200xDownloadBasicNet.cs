/*
 * Abstract device base that adds a read-only Stimulus property over a private field on top of
 * CStg200xBasicNet.
 */
namespace Branelor.Usb
{
    using From = System.Runtime.CompilerServices.FixedAddressValueTypeAttribute;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    
    [StructLayout(LayoutKind.Sequential)]
    public abstract class CStg200xDownloadBasicNet : CStg200xBasicNet
    {
        // Fields
        private unsafe CStg200xDownloadBasic* m_pDevice;
        /// <summary>
        /// Nothing here assigns it, so Stimulus returns whatever value the field holds.
        /// </summary>
        private CStimulusFunctionNet m_pStimulusFunction;
        
        // Properties
        public CStimulusFunctionNet Stimulus
        {
            get
            {
                return this.m_pStimulusFunction;
            }
        }
    }
}
