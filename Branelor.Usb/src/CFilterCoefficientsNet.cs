/*
 * Holds one set of filter coefficients in a 48-byte native object reached through a raw pointer.
 * Each constructor allocates that block, runs a native constructor in it, and frees the block only
 * if that step throws; Dispose(true) deletes it and clears the pointer. The A and B getters read
 * doubles straight from the block. IsEqual compares the values GetUints returns for a set of
 * fixed-point attributes against a caller's integers. s_FilterAttributesNet describes that format
 * and can write it into a native struct.
 */
namespace Branelor.Usb
{
    using From = System.Runtime.CompilerServices.FixedAddressValueTypeAttribute;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    
    /// <summary>
    /// Class for the Filter Coefficients. These Parameters define a set of coefficients that can
    /// defines a one- or two-pole filter.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public partial class CFilterCoefficientsNet : IDisposable
    {
        // Methods
        public unsafe CFilterCoefficientsNet(double b0, double b1, double a1)
        {
            // 48 bytes hold six doubles, matching the getters: B at offsets 0 to 2 and A at
            // offsets 3 to 5.
            CFilterCoefficients* memory = (CFilterCoefficients*) NativeModule.@new(48u);
            CFilterCoefficients* filterCoefficients = null;
            // constructed becomes true only after the native constructor returns. So the finally
            // block frees the memory only when that constructor threw, and the exception still
            // propagates. If @new returns null, the pointer stays null.
            bool constructed = false;
            try
            {
                if (memory != null)
                {
                    // This overload passes only b0, b1 and a1; the native constructor decides what
                    // the remaining slots hold.
                    filterCoefficients = NativeModule.CFilterCoefficientsCtor(memory, b0, b1, a1);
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
            this.m_pFilterCoefficients = filterCoefficients;
        }
        
        /// <summary>
        /// Same allocate-construct-or-free pattern as the three-value overload, with all five
        /// coefficients.
        /// </summary>
        public unsafe CFilterCoefficientsNet(double b0, double b1, double b2, double a1, double a2)
        {
            CFilterCoefficients* memory = (CFilterCoefficients*) NativeModule.@new(48u);
            CFilterCoefficients* filterCoefficients = null;
            bool constructed = false;
            try
            {
                if (memory != null)
                {
                    filterCoefficients = NativeModule.CFilterCoefficientsCtor(memory, b0, b1, b2, a1, a2);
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
            this.m_pFilterCoefficients = filterCoefficients;
        }
        
        /// <summary>
        /// CCreateFilterNet.FindFilter creates one of these to compare coefficient sets beyond its
        /// stored biquads.
        /// </summary>
        public unsafe CFilterCoefficientsNet()
        {
            CFilterCoefficients* memory = (CFilterCoefficients*) NativeModule.@new(48u);
            CFilterCoefficients* filterCoefficients = null;
            bool constructed = false;
            try
            {
                if (memory != null)
                {
                    filterCoefficients = NativeModule.CFilterCoefficientsCtor(memory);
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
            this.m_pFilterCoefficients = filterCoefficients;
        }
        
        /// <summary>
        /// Frees the native block and clears the pointer, so this object no longer refers to the
        /// freed memory.
        /// </summary>
        private unsafe void DeleteNative()
        {
            NativeModule.delete((void*) this.m_pFilterCoefficients, 48u);
            this.m_pFilterCoefficients = null;
            GC.KeepAlive(this);
        }
        
        // Disposes this object
        protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // With false, the native memory is left untouched.
            if (disposing)
            {
                this.DeleteNative();
            }
        }
        
        public void Dispose()
        {
            // Finalization is suppressed only after the native block has been released.
            this.Dispose(true);
            GC.SuppressFinalize(this);
            GC.KeepAlive(this);
        }
        
        // Fields
        private unsafe CFilterCoefficients* m_pFilterCoefficients;
        
        // Properties
        [Obsolete("These getters are deprecated.We highly recommend using B array.Valid in CFilter prior to firmware version 3.1.17.0.See also Known Issue section on BiQuad order in product manual 'MC_Rack's Remote Control (RemoteControl.exe)'", false)]
        public unsafe double[] A
        {
            // Copies doubles 3 to 5 into a new array on every call.
            [HandleProcessCorruptedStateExceptions]
            get
            {
                double[] numArray = new double[3];
                int num = 0;
                do
                {
                    numArray[num] = ((double*) this.m_pFilterCoefficients)[3 + num];
                    num++;
                }
                while (num < 3);
                GC.KeepAlive(this);
                return numArray;
            }
        }
        
        /// <summary>
        /// B component of the filter coefficients.
        /// </summary>
        [Obsolete("These getters are deprecated.We highly recommend using B array.Valid in CFilter prior to firmware version 3.1.17.0.See also Known Issue section on BiQuad order in product manual 'MC_Rack's Remote Control (RemoteControl.exe)'", false)]
        public unsafe double[] B
        {
            // Copies doubles 0 to 2 into a new array on every call.
            [HandleProcessCorruptedStateExceptions]
            get
            {
                double[] numArray = new double[3];
                int num = 0;
                do
                {
                    numArray[num] = ((double*) this.m_pFilterCoefficients)[num];
                    num++;
                }
                while (num < 3);
                GC.KeepAlive(this);
                return numArray;
            }
        }
        
        // Methods
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool IsEqual(ulong[] coefficients, s_FilterAttributesNet FiltAttr, [MarshalAs(UnmanagedType.U1)] bool DoBRANELORLegacyCompare)
        {
            // Compares the first five entries, so both arrays need at least five elements. The
            // first mismatch returns false.
            ulong[] uints = this.GetUints(FiltAttr);
            int index = 0;
            do
            {
                if (DoBRANELORLegacyCompare && ((index == 2) || (index == 4)))
                {
                    // In legacy mode, entries 2 and 4 may differ by up to 8. The ulong difference
                    // wraps, and the cast to long restores its sign. For example, 100 - 106 wraps
                    // and casts back to -6, which passes, while 100 - 110 gives -10, which fails.
                    if (Math.Abs((long) ((long) (uints[index] - coefficients[index]))) > 8L)
                    {
                        return false;
                    }
                }
                else if (uints[index] != coefficients[index])
                {
                    return false;
                }
                index++;
            }
            while (index < 5);
            // Reached only when all five entries matched.
            GC.KeepAlive(this);
            return true;
        }
        
        /// <summary>
        /// Returns the raw pointer without passing ownership; it stays valid only until Dispose.
        /// </summary>
        [SpecialName]
        internal unsafe CFilterCoefficients* GetUnManagedPointer()
        {
            return this.m_pFilterCoefficients;
        }
        
        /// <summary>
        /// This object defines the attributes of the filter
        /// </summary>
        public class s_FilterAttributesNet
        {
            // Methods
            public unsafe s_FilterAttributes* ToCpp(s_FilterAttributes* a)
            {
                *((int*) a) = ((int) this.PreCommaB);
                ((int*) a)[1] = ((int) this.PostCommaB);
                ((int*) a)[2] = ((int) this.CommaPositionB);
                ((int*) a)[3] = ((int) this.PreCommaA);
                ((int*) a)[4] = ((int) this.PostCommaA);
                ((int*) a)[5] = ((int) this.CommaPositionA);
                // The six fields are written as consecutive ints, B fields first and then A
                // fields, so a must point to room for six ints. The same pointer is returned.
                return a;
            }
            
            // Fields
            /// <summary>
            /// Total number of Bits for the integer part of B.
            /// </summary>
            public uint PreCommaB;
            /// <summary>
            /// Total number of Bits for the fractional part of B.
            /// </summary>
            public uint PostCommaB;
            /// <summary>
            /// Position of the Comma to calculate the BiQuad.
            /// </summary>
            public uint CommaPositionB;
            /// <summary>
            /// Total number of Bits for the integer part of A.
            /// </summary>
            public uint PreCommaA;
            /// <summary>
            /// Total number of Bits for the fractional part of A.
            /// </summary>
            public uint PostCommaA;
            /// <summary>
            /// Position of the Comma to calculate the BiQuad.
            /// </summary>
            public uint CommaPositionA;
        }
    }
}
