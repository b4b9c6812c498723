/*
 * Exposes the native device's rate, clamp, DAC/ADC offset, PID, ramp, sine, pattern and
 * acquisition settings, one method each. Every method forwards its arguments unchanged to a single
 * Module1 function, with m_pDevice as the first argument, and returns that function's status code.
 * No method checks arguments or keeps state, so any range or call-order rules are enforced only on
 * the native side.
 */
using System;
using Branelor.Usb;
using System.Runtime.InteropServices;

namespace Branelor.Usb
{
	public class COctoPotDeviceNet : CBranelorUsbDacqNet
	{
		/// <summary>
		/// Native device pointer handed as the first argument to every Module1 call in this class.
		/// </summary>
		unsafe COctoPotDevice* m_pDevice;
		/// <summary>
		/// Unlike the CBelneVia devices, every method here returns the native error code instead of
		/// throwing, so callers must check the result.
		/// </summary>
		public unsafe uint SetOutputRate(uint rate)
		{
			// Keeping this alive until here stops the collector from treating the wrapper as
			// unreachable while native code still works with the pointer read from it; every
			// method below repeats this step.
			uint result = Module1.byj(this.m_pDevice, rate);
			GC.KeepAlive(this);
			return result;
		}
		public unsafe uint SetBathclamp(uint block, [MarshalAs(UnmanagedType.U1)] bool enable)
		{
			uint result = Module1.byi(this.m_pDevice, block, enable);
			GC.KeepAlive(this);
			return result;
		}
		public unsafe uint SetDacValue(int channel, int value)
		{
			uint result = Module1.byh(this.m_pDevice, channel, value);
			GC.KeepAlive(this);
			return result;
		}
		public unsafe uint SetDacAutoControl(uint channel)
		{
			uint result = Module1.byg(this.m_pDevice, channel);
			GC.KeepAlive(this);
			return result;
		}
		/// <summary>
		/// All four PID values are signed ints passed unchanged, so negative values reach the
		/// native side as they are.
		/// </summary>
		public unsafe uint SetPidParameter(uint channel, int const_p, int const_i, int shift_p, int shift_i)
		{
			uint result = Module1.byf(this.m_pDevice, channel, const_p, const_i, shift_p, shift_i);
			GC.KeepAlive(this);
			return result;
		}
		/// <summary>
		/// All eight values go to one native call, so a single status code covers the whole set;
		/// samples is the only unsigned value besides channel.
		/// </summary>
		public unsafe uint SetRampParameter(uint channel, int start, int min, int max, int slope, int slope2, int pause, uint samples)
		{
			uint result = Module1.bye(this.m_pDevice, channel, start, min, max, slope, slope2, pause, samples);
			GC.KeepAlive(this);
			return result;
		}
		/// <summary>
		/// Unlike the setters, this method and the other Start methods take an int channelmap
		/// rather than a uint channel index.
		/// </summary>
		public unsafe uint RampStart(int channelmap)
		{
			uint result = Module1.byd(this.m_pDevice, channelmap);
			GC.KeepAlive(this);
			return result;
		}
		public unsafe uint SetSineParameter(uint channel, int amplitude)
		{
			uint result = Module1.byc(this.m_pDevice, channel, amplitude);
			GC.KeepAlive(this);
			return result;
		}
		public unsafe uint SineStart(int channelmap)
		{
			uint result = Module1.byb(this.m_pDevice, channelmap);
			GC.KeepAlive(this);
			return result;
		}
		public unsafe uint SetPatternListEntry(uint channel, uint position, uint duration, int value)
		{
			uint result = Module1.bya(this.m_pDevice, channel, position, duration, value);
			GC.KeepAlive(this);
			return result;
		}
		public unsafe uint PatternListStart(int channelmap)
		{
			uint result = Module1.bxz(this.m_pDevice, channelmap);
			GC.KeepAlive(this);
			return result;
		}
		public unsafe uint SetAdcOffset(uint channel, int offset)
		{
			uint result = Module1.bxy(this.m_pDevice, channel, offset);
			GC.KeepAlive(this);
			return result;
		}
		public unsafe uint SetDacOffset(uint channel, int offset)
		{
			uint result = Module1.bxx(this.m_pDevice, channel, offset);
			GC.KeepAlive(this);
			return result;
		}
		/// <summary>
		/// The Reset methods take a channel, while BurnAdcOffset and BurnDacOffset take none.
		/// </summary>
		public unsafe uint ResetAdcOffset(uint channel)
		{
			uint result = Module1.bxw(this.m_pDevice, channel);
			GC.KeepAlive(this);
			return result;
		}
		public unsafe uint ResetDacOffset(uint channel)
		{
			uint result = Module1.bxv(this.m_pDevice, channel);
			GC.KeepAlive(this);
			return result;
		}
		public unsafe uint BurnAdcOffset()
		{
			uint result = Module1.bxu(this.m_pDevice);
			GC.KeepAlive(this);
			return result;
		}
		public unsafe uint BurnDacOffset()
		{
			uint result = Module1.bxt(this.m_pDevice);
			GC.KeepAlive(this);
			return result;
		}
		public unsafe uint SetAmplificationSwitch(uint channel, uint state)
		{
			uint result = Module1.bxq(this.m_pDevice, channel, state);
			GC.KeepAlive(this);
			return result;
		}
		public unsafe uint SetChannelSwitch(uint channel, uint state)
		{
			uint result = Module1.bxp(this.m_pDevice, channel, state);
			GC.KeepAlive(this);
			return result;
		}
		public unsafe uint SetNumberOfChannels(uint NumberOfChannels)
		{
			uint result = Module1.bxo(this.m_pDevice, NumberOfChannels);
			GC.KeepAlive(this);
			return result;
		}
		/// <summary>
		/// Each Enable method passes one bool flag straight to its own native call.
		/// </summary>
		public unsafe uint EnableDigitalIn([MarshalAs(UnmanagedType.U1)] bool enable)
		{
			uint result = Module1.bxn(this.m_pDevice, enable);
			GC.KeepAlive(this);
			return result;
		}
		public unsafe uint EnableTimestamp([MarshalAs(UnmanagedType.U1)] bool enable)
		{
			uint result = Module1.bxm(this.m_pDevice, enable);
			GC.KeepAlive(this);
			return result;
		}
		public unsafe uint EnableChecksum([MarshalAs(UnmanagedType.U1)] bool enable)
		{
			uint result = Module1.bxl(this.m_pDevice, enable);
			GC.KeepAlive(this);
			return result;
		}
	}
}
