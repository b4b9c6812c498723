/*
 * Owns an 8-byte native StimulusDataPoints object, allocated by Module1.@new and set up by
 * Module1.cou; the raw memory is freed if setup throws. Add, BeginLoop and EndLoop forward
 * straight to native calls on that object, and GetStimulusDataPoints lends the pointer to other
 * code in the assembly. Dispose(true) runs dix.
 */
using System;
using System.Runtime.InteropServices;
namespace Branelor.Usb
{
	public partial class StimulusDataPointsNet : IDisposable
	{
		private unsafe StimulusDataPoints* pStimulusDataPoints;

		public unsafe StimulusDataPointsNet()
		{
			StimulusDataPoints* ptr = (StimulusDataPoints*)Module1.@new(8u);
			bool flag = false;
			StimulusDataPoints* result;
			try
			{
				if (ptr != null)
				{
					result = Module1.cou(ptr);
					flag = true;
				}
				else
				{
					result = null;
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					Module1.delete(ptr, 8u);
				}
			}
			pStimulusDataPoints = result;
		}

		public unsafe void BeginLoop(uint iterations)
		{
			Module1.cot(pStimulusDataPoints, iterations);
			GC.KeepAlive(this);
		}

		public unsafe void EndLoop()
		{
			Module1.cos(pStimulusDataPoints);
			GC.KeepAlive(this);
		}

		public unsafe void Add(int amplitude, ulong duration)
		{
			Module1.cor(pStimulusDataPoints, amplitude, duration);
			GC.KeepAlive(this);
		}

		internal unsafe StimulusDataPoints* GetStimulusDataPoints()
		{
			return pStimulusDataPoints;
		}

		/// <summary>
		/// Only an explicit Dispose reaches dix; disposing set to false does nothing.
		/// </summary>
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				dix();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
