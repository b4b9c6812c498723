namespace Branelor.Usb
{
    using From = System.Runtime.CompilerServices.FixedAddressValueTypeAttribute;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// This class takes the Order that you desire as well as the Center Frequency and the Width and
    /// creates the desired filter. This filter is created according to the specifications in the
    /// document entitled: Parametric Biquad IIR filter calculator, v1.0
    /// contained in the VisualDevLib section of the extern folder.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public partial class CCreateFilterNet : IDisposable
    {
        // Methods
        protected unsafe CCreateFilterNet(int numCoefSets, CCreateFilter* pCreateFilter)
        {
            // Wraps an existing native object without allocating. Dispose in this class frees
            // nothing.
            this._NumCoefSets = numCoefSets;
            this.m_pCreateFilter = pCreateFilter;
        }
        
        public unsafe CCreateFilterNet(int numCoefSets, int order, double sampleRate, double cutoffFrequency, double scale)
        {
            this._NumCoefSets = numCoefSets;
            // Allocates 48 native bytes. They are freed only if the native constructor throws. If
            // the allocation returns null, the pointer stays null.
            CCreateFilter* memory = (CCreateFilter*) NativeModule.@new(48u);
            CCreateFilter* createFilter = null;
            bool constructed = false;
            try
            {
                if (memory != null)
                {
                    createFilter = NativeModule.CCreateFilterCtor(memory, order, sampleRate, cutoffFrequency, scale);
                }
                constructed = true;
            }
            finally
            {
                if (!constructed)
                {
                    NativeModule.delete((void*) memory, 48u);
                }
            }
            this.m_pCreateFilter = createFilter;
        }
        
        /// <summary>
        /// Searches the array of filter coefficients for a filter with the same attributes as in
        /// the FiltAttr
        /// 
        /// This routine is returning the index of the equal filter.
        /// </summary>
        public static int FindFilter(ulong[][] coef, CCreateFilterNet[] param, CFilterCoefficientsNet.s_FilterAttributesNet FiltAttr, [MarshalAs(UnmanagedType.U1)] bool DoBRANELORLegacyCompare)
        {
            // Returns the first index in param whose biquads match coef, or -1 if none does.
            // Candidates with more biquads than coef has sets are skipped. Sets in coef beyond the
            // candidate's biquads must equal a default-constructed coefficient set.
            for (int index = 0; index < param.Length; index++)
            {
                bool flag = true;
                CFilterCoefficientsNet[] biQuads = param[index].GetBiQuads();
                int length = coef.Length;
                if (length < biQuads.Length)
                {
                    continue;
                }
                for (int num = 0; num < length; num++)
                {
                    if (num >= biQuads.Length)
                    {
                        CFilterCoefficientsNet net = new CFilterCoefficientsNet();
                        ulong[] numArray = coef[num];
                        if (!net.IsEqual(numArray, FiltAttr, DoBRANELORLegacyCompare))
                        {
                            flag = false;
                        }
                        net.Dispose();
                    }
                    else
                    {
                        // A mismatch only clears flag, and the loop still checks the remaining
                        // sets.
                        flag = biQuads[num].IsEqual(coef[num], FiltAttr, DoBRANELORLegacyCompare) ? flag : false;
                    }
                }
                if (flag)
                {
                    return index;
                }
            }
            return -1;
        }
        
        public unsafe CCreateFilter* GetCpp()
        {
            // Returns the raw native pointer, which may be null if allocation failed.
            return this.m_pCreateFilter;
        }
        
        /// <summary>
        /// Nothing is released here. The native object behind m_pCreateFilter is not freed by this
        /// class.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
        }
        
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        
        // Fields
        private int _NumCoefSets;
        private unsafe CCreateFilter* m_pCreateFilter;
        
        // Properties
        
        /// <summary>
        /// Get the Number Of Coefficient Sets.
        /// </summary>
        [Browsable(false)]
        public int NumCoefSets
        {
            get
            {
                return this._NumCoefSets;
            }
        }
        
        /// <summary>
        /// Get the Order.
        /// </summary>
        public unsafe int Order
        {
            get
            {
                // The order is the int at offset 0 of the native object.
                int order = *((int*) this.m_pCreateFilter);
                GC.KeepAlive(this);
                return order;
            }
        }
        
        /// <summary>
        /// Get the SampleRate.
        /// </summary>
        public unsafe double SampleRate
        {
            get
            {
                // The doubles are read at indices 1 to 4: sample rate at byte 8, frequency at 16,
                // width at 24, scale at 32.
                double sampleRate = ((double*) this.m_pCreateFilter)[1];
                GC.KeepAlive(this);
                return sampleRate;
            }
        }
        
        /// <summary>
        /// Get the CutoffOrCenterFrequency.
        /// </summary>
        public unsafe double CutoffOrCenterFrequency
        {
            get
            {
                double frequency = ((double*) this.m_pCreateFilter)[2];
                GC.KeepAlive(this);
                return frequency;
            }
        }
        
        /// <summary>
        /// Get the WidthFrequency.
        /// </summary>
        public unsafe double WidthFrequency
        {
            get
            {
                double width = ((double*) this.m_pCreateFilter)[3];
                GC.KeepAlive(this);
                return width;
            }
        }
        
        /// <summary>
        /// Get the Scale.
        /// </summary>
        public unsafe double Scale
        {
            get
            {
                double scale = ((double*) this.m_pCreateFilter)[4];
                GC.KeepAlive(this);
                return scale;
            }
        }
    }
}
