/*
 * Forwards gain settings to Module1 functions on pPga, casting every int argument to uint and
 * returning the native status code. GC.KeepAlive after each call keeps the wrapper reachable until
 * the call has returned.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using Branelor.Usb;

namespace Branelor.Usb
{
	public class CPgaDeviceNet : CBelneVia
	{
		unsafe CPgaDevice* pPga;
		void ReleaseManaged()
		{
		}
		/// <summary>
		/// EditorBrowsable(Never) hides this from IntelliSense, but it stays public and callable;
		/// the same holds for the three Define methods below.
		/// </summary>
		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public unsafe uint DefineNumFrequencyRanges(int rnum)
		{
			// A negative input wraps on the uint cast, so -1 becomes 4294967295; no range check
			// happens before the native side.
			uint result = Module1.bzl(pPga, (uint)rnum);
			GC.KeepAlive(this);
			return result;
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public unsafe uint DefineFrequencyRange(int index, int low, int high, int channels, int gain)
		{
			uint result = Module1.bzk(pPga, (uint)index, (uint)low, (uint)high, (uint)channels, (uint)gain);
			GC.KeepAlive(this);
			return result;
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public unsafe uint DefineNumAmplifications(int number)
		{
			uint result = Module1.bzj(pPga, (uint)number);
			GC.KeepAlive(this);
			return result;
		}

		[System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
		public unsafe uint DefineAmplification(int index, int amplification, int poti1, int poti2)
		{
			uint result = Module1.bzi(pPga, (uint)index, (uint)amplification, (uint)poti1, (uint)poti2);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe uint SetGain(int channel, int Gain, int poti1, int poti2)
		{
			uint result = Module1.bzh(pPga, (uint)channel, (uint)Gain, (uint)poti1, (uint)poti2);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe uint ApplyGains()
		{
			uint result = Module1.bzf(pPga);
			GC.KeepAlive(this);
			return result;
		}
		#region Dispose
		/// <summary>
		/// Standard dispose function required for the IDisposable interface.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// Both branches pass disposing through to the base unchanged, so this override adds no
			// cleanup of its own.
			if (disposing)
				base.Dispose(disposing);
			else
				base.Dispose(false);
		}
		#endregion
	}
}
