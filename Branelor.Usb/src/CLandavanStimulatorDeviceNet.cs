using System;
using Branelor.Usb;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Branelor.Usb
{
	public class CLandavanStimulatorDeviceNet : CBelneVia
	{
		unsafe CLandavanStimulatorDevice *m_pLandavanStimulatorDevice;
		void ReleaseManaged()
		{
		}
        /// <summary>
        /// Sets the pulse shape. 
        /// </summary>
        /// <param name="channel">The channel. (Value between 0..16)</param>
        /// <param name="current">The current. (Value between 0..200, unit theoretically mA)</param>
        /// <param name="pulsewidth">The pulse width. (Value: positive: 0.03ms..1 ms, negativ -1ms..-0.03ms, unit practically 30us)</param>
        /// <param name="periode">The periode. (Value between 0ms..1s, unit 1 ms)</param>
        /// <param name="duration">The duration. (Value between 0ms..1s, unit 1 ms)</param>
        /// <exception cref="Branelor.Usb.CUsbExceptionNet">Thrown if Value is out of range.</exception>
		public unsafe void SetPulseform(int channel, int current, int pulsewidth, int periode, int duration)
		{
            // Ranges from the doc comment: channel 0..16, current 0..200, pulse width ±0.03..1 ms
            // in about 30 us units, a negative sign meaning a negative pulse. Values out of range
            // come back as an error and throw.
            uint error = Module1.bza(this.m_pLandavanStimulatorDevice, channel, current, pulsewidth, periode, duration);
            base.ThrowCUsbExceptionNetOnError(error);
		}

    /// <summary>
    /// Sets the maximum power resulting in a dynamic current limit: I_max * V_max / V (indepent of POWER_LIMIT_ENABLE)
    /// </summary>
    /// <param name="channel">The channel. (Value between 0..16)</param>
    /// <param name="power">The power limit. (Value between 0..10000) (Value: if power limit enabled: power is measured by voltage and current 
    /// (P = V * I), if power limit disabled: power is calculated by stimulus configuration (P = V_max * I_max))</param>
    /// <exception cref="Branelor.Usb.CUsbExceptionNet">Thrown if Value is out of range.</exception>
		public unsafe void SetMaxPower(int channel, int power)
		{
            // With power limiting disabled, the limit is checked against V_max * I_max. For
            // example, 10 V and 100 mA give 1 W.
            uint error = Module1.byy(this.m_pLandavanStimulatorDevice, channel, power);
            base.ThrowCUsbExceptionNetOnError(error);
		}

    /// <summary>
    /// Sets the maximum voltage limit.
    /// </summary>
    /// <param name="channel">The channel. (Value between 0..16)</param>
    /// <param name="voltage">The voltage. (Value between 1000..32000) Value: neagtive pulses may have lower voltage limit</param>
    /// <exception cref="Branelor.Usb.CUsbExceptionNet">Thrown if Value is out of range.</exception>
		public unsafe void SetMaxVoltage(int channel, int voltage)
		{
            // Allowed range is 1000..32000; negative pulses may be held to a lower limit.
            uint error = Module1.byw(this.m_pLandavanStimulatorDevice, channel, voltage);
            base.ThrowCUsbExceptionNetOnError(error);
		}

    /// <summary>
    /// Sets the check voltage.
    /// </summary>
    /// <param name="channel">The channel. (Value between 0..16)</param>
    /// <param name="voltage">The voltage. (Value between -32768..32767) </param>
    /// <exception cref="Branelor.Usb.CUsbExceptionNet">Thrown if Value is out of range.</exception>
		public unsafe void SetCheckVoltage(int channel, int voltage)
		{
            uint error = Module1.byu(this.m_pLandavanStimulatorDevice, channel, voltage);
            base.ThrowCUsbExceptionNetOnError(error);
		}

    /// <summary>
    /// Sets the Electrode Offset.
    /// </summary>
    /// <param name="channel">The channel. (Value between 0..16)</param>
    /// <param name="part">Defines the Electrode part. (0: All, 1-27: Single part)</param>
    /// <param name="offset">The offset. (Value between -16384..16383)</param>
    /// <exception cref="Branelor.Usb.CUsbExceptionNet">Thrown if Value is out of range.</exception>
		public unsafe void SetDACOffset(int channel, int part, int offset)
		{
            // part 0 applies the offset to every electrode part; parts 1..27 address a single
            // part.
            uint error = Module1.byr(this.m_pLandavanStimulatorDevice, channel, part, offset);
            base.ThrowCUsbExceptionNetOnError(error);
		}

    /// <summary>
    /// Sets the RTC (Time of Day: HH:min.sec; Date: YYYY.MM.DD) with an C# DateTime object
    /// </summary>
    /// <param name="timestamp">The DateTime object.</param>
    /// <exception cref="Branelor.Usb.CUsbExceptionNet">Thrown if Value is out of range.</exception>
		public unsafe void SetRTC(DateTime timestamp)
		{
    uint error;
    byte second = (byte)timestamp.Second;
    byte minute = (byte)timestamp.Minute;
    byte hour = (byte)timestamp.Hour;
    byte day = (byte)timestamp.Day;
    byte month = (byte)timestamp.Month;
    // The device stores the year as an offset from 2000 in one byte, so only 2000..2255 fit. For
    // example, 2023 is sent as 23. A year before 2000 wraps around, such as 1999 becoming 255.
    byte year = (byte)(timestamp.Year-2000);
    // Arguments go from year down to second; this order differs from the field order of DateTime.
    error = Module1.byp(this.m_pLandavanStimulatorDevice, year, month, day, hour, minute, second);
    base.ThrowCUsbExceptionNetOnError(error);
    GC.KeepAlive(this);
		}

    /// <summary>
    /// Sets the RTC (Time of Day: HH:min.sec; Date: YYYY.MM.DD) with single values that have to be in the right range.
    /// </summary>
    /// <param name="year">The year. (2000..2255)</param>
    /// <param name="month">The month. (1..12)</param>
    /// <param name="day">The day. (1..31)</param>
    /// <param name="hour">The hour. (0..23)</param>
    /// <param name="minute">The minute. (0..59)</param>
    /// <param name="second">The second. (0..59)</param>
    /// <exception cref="Branelor.Usb.CUsbExceptionNet">Thrown if Value is out of range.</exception>
		public unsafe void SetRTC(byte year, byte month, byte day, byte hour, byte minute, byte second)
		{
            // Here year is already the byte offset from 2000 and is passed through unchanged, so
            // 23 means 2023 even though the doc comment gives the range as 2000..2255.
            uint error = Module1.byp(this.m_pLandavanStimulatorDevice, year, month, day, hour, minute, second);
            base.ThrowCUsbExceptionNetOnError(error);
		}

    /// <summary>
    /// Sets the electrical stimulus current factor with can be used for calibration
    /// </summary>
    /// <param name="channel">The channel. (Value between 0..16)</param>
    /// <param name="factor">The factor. (Value between 0..316067)
    /// Value: Default: Smartbox: 2098 Generator: 2203</param>
    /// <exception cref="Branelor.Usb.CUsbExceptionNet">Thrown if Value is out of range.</exception>
		public unsafe void SetCurrentFactor(int channel, int factor)
		{
            // A per-channel calibration value in the range 0..316067; defaults are 2098 for a
            // Smartbox and 2203 for a Generator.
            uint error = Module1.bym(this.m_pLandavanStimulatorDevice, channel, factor);
            base.ThrowCUsbExceptionNetOnError(error);
		}

        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
				base.Dispose(disposing);
			else
				base.Dispose(false);
		}
	}
}
