/*
 * Holds five unsigned 64-bit filter coefficients (B0, B1, B2, A1, A2) in managed fields. It can
 * copy them field by field from an unmanaged FilterCoefficients_t, or write them back into one
 * that the caller supplies.
 */
using System;


namespace Branelor.Usb
{
	public class FilterCoefficientsNet
	{
        public ulong ULongA1;
        public ulong ULongA2;
        public ulong ULongB0;
        public ulong ULongB1;
        public ulong ULongB2;

        unsafe internal FilterCoefficientsNet(FilterCoefficients_t* coeffs)
        {
            ULongB0 = coeffs->B0;
            ULongB1 = coeffs->B1;
            ULongB2 = coeffs->B2;
            ULongA1 = coeffs->A1;
            ULongA2 = coeffs->A2;
        }

        public FilterCoefficientsNet(ulong b0, ulong b1, ulong b2, ulong a1, ulong a2)
        {
            ULongB0 = b0;
            ULongB1 = b1;
            ULongB2 = b2;
            ULongA1 = a1;
            ULongA2 = a2;
        }

        /// <summary>
        /// Zeroes B2 and A2, so only B0, B1 and A1 carry values.
        /// </summary>
        public FilterCoefficientsNet(ulong b0, ulong b1, ulong a1)
        {
            ULongB0 = b0;
            ULongB1 = b1;
            ULongB2 = 0;
            ULongA1 = a1;
            ULongA2 = 0;
        }

        public FilterCoefficientsNet()
        {
            // 1 << 30 is evaluated as an int, 1073741824, and then widened to ulong. Every other
            // coefficient stays zero, so only B0 is nonzero.
            ULongB0 = 1 << 30;
            ULongB1 = 0;
            ULongB2 = 0;
            ULongA1 = 0;
            ULongA2 = 0;
        }
        public void SetAFormatNet(UInt32 vk, UInt32 nk, UInt32 pos)
        {
        }
        public void SetBFormatNet(UInt32 vk, UInt32 nk, UInt32 pos)
        {
        }
        /// <summary>
        /// Fills the struct the caller passed and returns that same pointer. Nothing is allocated
        /// here, so the caller owns the memory and must pass valid writable storage.
        /// </summary>
        unsafe internal FilterCoefficients_t* GetUnManaged(FilterCoefficients_t* a)
        {
            a->B0 = ULongB0;
            a->B1 = ULongB1;
            a->B2 = ULongB2;
            a->A1 = ULongA1;
            a->A2 = ULongA2;
            return a;
        }
	}
}
