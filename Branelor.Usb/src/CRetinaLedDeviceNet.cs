/*
 * Forwards LED pattern, table and playback settings to Module1 functions on pLedDevice and returns
 * each native status code instead of throwing. GC.KeepAlive after each call keeps the wrapper
 * reachable until the call has returned.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using Branelor.Usb;

namespace Branelor.Usb
{
	public class CRetinaLedDeviceNet : CBelneVia
	{
		unsafe CRetinaLEDDevice* pLedDevice;
		void ReleaseManaged()
		{
		}
		public unsafe uint SetTrigger(int enable)
		{
			uint result = Module1.cbw(pLedDevice, enable);
			GC.KeepAlive(this);
			return result;
		}
		/// <summary>
		/// pattern is a 64-bit value passed unchanged; AddTableEntry takes the same type.
		/// </summary>
		public unsafe uint SetLED(ulong pattern)
		{
			uint result = Module1.cbv(pLedDevice, pattern);
			GC.KeepAlive(this);
			return result;
		}
		public unsafe uint SetTablepointer(int position)
		{
			uint result = Module1.cbu(pLedDevice, position);
			GC.KeepAlive(this);
			return result;
		}
		public unsafe uint ClearTable()
		{
			uint result = Module1.cbs(pLedDevice);
			GC.KeepAlive(this);
			return result;
		}
		public unsafe uint AddTableEntry(ulong pattern)
		{
			uint result = Module1.cbr(pLedDevice, pattern);
			GC.KeepAlive(this);
			return result;
		}
		/// <summary>
		/// repeats and steps_back are 16-bit, so a C# caller must cast wider integers explicitly;
		/// the native side receives them exactly as given.
		/// </summary>
		public unsafe uint AddLoopEntry(ushort repeats, ushort steps_back)
		{
			uint result = Module1.cbq(pLedDevice, repeats, steps_back);
			GC.KeepAlive(this);
			return result;
		}
		public unsafe uint SetRepeat(int repeat)
		{
			uint result = Module1.cbp(pLedDevice, repeat);
			GC.KeepAlive(this);
			return result;
		}
		public unsafe uint SetLumi(int lumi)
		{
			uint result = Module1.cbo(pLedDevice, lumi);
			GC.KeepAlive(this);
			return result;
		}
		public unsafe uint SetPersistency(uint persistency)
		{
			uint result = Module1.cbn(pLedDevice, persistency);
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
			// Passes disposing to the base in both branches; this class releases nothing itself.
			if (disposing)
				base.Dispose(disposing);
			else
				base.Dispose(false);
		}
		#endregion
	}
}
