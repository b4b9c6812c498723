using Branelor.Usb;

namespace Branelor.Usb
{
    /// <summary>
    /// Static helpers that forward high-pass filter calculations to the native library; the class
    /// holds no state.
    /// </summary>
    public class mkfilterNet
    {
        /// <summary>
        /// Calculates filter coefficients for a high pass filter using the value for the cutoff frequency
        /// </summary>
        /// <param name="SamplesPerSecond">Sample rate.</param>
        /// <param name="Frequency">Cutoff frequency.</param>
        /// <returns>Filter coefficient.</returns>
		public static double mkfilter_highpass_coeff(int SamplesPerSecond, double Frequency)
		{
			// Pairs with mkfilter_highpass_frequency_from_coeff, which maps a coefficient back to
			// a cutoff at the same sample rate.
			return Module1.mkfilter_highpass_coeff(SamplesPerSecond, Frequency);
		}
        /// <summary>
        /// Calculates filter coefficients for a high pass filter using the value for the cutoff frequency
        /// </summary>
        /// <param name="SamplesPerSecond">Sample rate.</param>
        /// <param name="Frequency">Cutoff frequency.</param>
        /// <returns>Filter coefficient.</returns>
		public static double mkfilter_highpass_k(int SamplesPerSecond, double Frequency)
		{
			// Same inputs as mkfilter_highpass_coeff, but returns the k form. Convert it back with
			// mkfilter_highpass_frequency_from_k, not the coeff variant.
			return Module1.mkfilter_highpass_k(SamplesPerSecond, Frequency);
		}
        /// <summary>
        /// Calculates the cutoff frequency from the filter coefficients coeff
        /// </summary>
        /// <param name="SamplesPerSecond">Sample rate.</param>
        /// <param name="coeff">Filter coefficient.</param>
        /// <returns>Cutoff frequency.</returns>
		public static double mkfilter_highpass_frequency_from_coeff(int SamplesPerSecond, double coeff)
		{
			// Inverse of mkfilter_highpass_coeff; SamplesPerSecond must match the value used to
			// make coeff.
			return Module1.mkfilter_highpass_frequency_from_coeff(SamplesPerSecond, coeff);
		}
        /// <summary>
        /// Calculates the cutoff frequency from the filter coefficients coeff
        /// </summary>
        /// <param name="SamplesPerSecond">Sample rate.</param>
        /// <param name="k">Filter coefficient.</param>
        /// <returns>Cutoff frequency.</returns>
		public static double mkfilter_highpass_frequency_from_k(int SamplesPerSecond, double k)
		{
			// Inverse of mkfilter_highpass_k; use the same SamplesPerSecond.
			return Module1.mkfilter_highpass_frequency_from_k(SamplesPerSecond, k);
		}
	}
}
