/*
 * Reads the device's sample buffer in chunks and assembles the values into one array. The total
 * byte size is the available sample count times the bytes per sample. Full chunks of the maximum
 * chunk size are fetched first and the remainder last, and each chunk is written right after the
 * samples already copied.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Branelor.Usb.DataTypes;

namespace Branelor.Usb
{
	/// <summary>
	/// The object of this class represents a TEER Function of the TEER Machine.
	/// so it is possible to read the data from TEER Machine.
	/// </summary>
	public partial class CTEERFunctionNet : CBranelorUsbFunctionNet
	{
		public CTEERFunctionNet(
			CBelneVia mcsusb,
			CBranelorUsbFunctionPointerContainer pTEERFunctionPointerContainer
			) : base(mcsusb, pTEERFunctionPointerContainer)
		{
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeManaged();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					DisposeUnmanaged();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		private void DisposeManaged()
		{
		}

		private void DisposeUnmanaged()
		{
		}

		#region FUNCTIONS
		public int[] GetSampleVoltageBuffer_uV(int Buffer_Length)
		{
			uint MaxChunkSize_Byte;
			int[] samples = null;

			uint nBytesTotal = GetNumberOfAvailableSamples();
			uint BytesPerSample = GetBytesPerSample();
			MaxChunkSize_Byte = GetMaxChunkSize_Byte();
			samples = new int[nBytesTotal];
			uint MaxFloats = MaxChunkSize_Byte / BytesPerSample;

			uint chunkIndex = 0u;
			uint totalBytes = BytesPerSample * nBytesTotal;
			// For example, 1000 samples at 4 bytes each give 4000 bytes. With a 1024-byte chunk
			// size that is 3 full chunks of 256 samples, covering indices 0 to 767. The remaining
			// 928 bytes hold 232 samples, which are written from index 768.
			uint fullChunks = totalBytes / MaxChunkSize_Byte;
			if (0u < fullChunks)
			{
				do
				{
					int[] chunk = GetSampleBufferChunk((int)MaxFloats);
					uint sampleIndex = 0u;
					if (0u < MaxFloats)
					{
						do
						{
							// Chunk k starts at k times MaxFloats, because the chunk size divided
							// by the bytes per sample is the number of samples per chunk.
							samples[(int)(chunkIndex * MaxChunkSize_Byte / BytesPerSample + sampleIndex)] = chunk[(int)sampleIndex];
							sampleIndex += 1u;
						}
						while (sampleIndex < MaxFloats);
					}
					chunkIndex += 1u;
				}
				while (chunkIndex < fullChunks);
			}
			// The last chunk is requested with only the remaining samples, e.g. 1808 / 4 = 452.
			uint remainingBytes = totalBytes % MaxChunkSize_Byte;
			if (remainingBytes > 0u)
			{
				int[] lastChunk = GetSampleBufferChunk((int)(remainingBytes / BytesPerSample));
				uint restIndex = 0u;
				uint restSamples = remainingBytes / BytesPerSample;
				if (0u < restSamples)
				{
					do
					{
						samples[(int)(chunkIndex * MaxChunkSize_Byte / BytesPerSample + restIndex)] = lastChunk[(int)restIndex];
						restIndex += 1u;
					}
					while (restIndex < restSamples);
				}
			}
			return samples;
		}
		#endregion
	}
}
