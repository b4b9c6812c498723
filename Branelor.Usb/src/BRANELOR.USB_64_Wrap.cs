/*
 * Wraps a native USB device library in managed classes for stimulators, pulse generators, wireless
 * headstages, MEA devices and CMOS MEA functions. Status polling works in one direction: a
 * native-shaped callback copies the raw status and index list into managed values, then raises a
 * multicast event built by synchronized add and remove accessors. Several wrappers hold raw native
 * pointers and copy them into managed arrays on demand, in some cases caching the first copy.
 * Dispose overrides run their own cleanup hooks in try/finally, so the base Dispose still runs if
 * a hook throws. Headstage, battery and state types decode packed unsigned integers into IDs,
 * channel counts, flags and display strings.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Branelor.Usb;

/// <summary>
/// Managed form of a poll status notification: the status code, the decoded status object and the
/// index list already copied into a managed array.
/// </summary>
public delegate void OnStgPollStatus(UInt32 status, StgStatusNet stgStatusNet, int[] index_list);

/// <summary>
/// Native-facing shape of the same notification; the PollStatusCallback methods turn stgstatus and
/// index_list into managed values before raising the event.
/// </summary>
internal delegate void OnStgPollStatusCallback(IntPtr pThis, UInt32 status, IntPtr stgstatus, int number_of_list_entries, IntPtr index_list);

public partial class CStimulusFunctionNet : CBranelorUsbFunctionNet
{
	/// <summary>
	/// The Send and Append overloads differ only in the last flag passed to
	/// ClearChannel_PrepareAndSendData: true here and in the array overload, false in both Append
	/// variants.
	/// </summary>
	public void PrepareAndSendData(uint channel, StimulusDataPointsNet stimulusDataPoints, STG_DestinationEnumNet destType)
	{
		ClearChannel_PrepareAndSendData(channel, stimulusDataPoints, destType, true);
	}

	/// <summary>
	/// Takes amplitude and duration as two parallel arrays rather than a StimulusDataPointsNet
	/// object.
	/// </summary>
	public void PrepareAndSendData(uint channel, int[] amplitude, ulong[] duration, STG_DestinationEnumNet destType)
	{
		ClearChannel_PrepareAndSendData(channel, amplitude, duration, destType, true);
	}

	public void PrepareAndAppendData(uint channel, StimulusDataPointsNet stimulusDataPoints, STG_DestinationEnumNet destType)
	{
		ClearChannel_PrepareAndSendData(channel, stimulusDataPoints, destType, false);
	}

	public void PrepareAndAppendData(uint channel, int[] amplitude, ulong[] duration, STG_DestinationEnumNet destType)
	{
		ClearChannel_PrepareAndSendData(channel, amplitude, duration, destType, false);
	}
}

public partial class CStimulusFunctionNet
{
	/// <summary>
	/// Multicast list of event subscribers; null when there are none.
	/// </summary>
	private OnStgPollStatus pollStatusHandler;

	/// <summary>
	/// Holding the native-shaped delegate in a field keeps it reachable for as long as this object
	/// is.
	/// </summary>
	private OnStgPollStatusCallback OnStimulusFunctionPollStatusCallbackDelegate;

	/// <summary>
	/// Synchronized accessors lock on this instance, so concurrent subscribe and unsubscribe calls
	/// cannot lose each other's changes; Combine and Remove build a new delegate each time.
	/// </summary>
	public event OnStgPollStatus PollStatusEvent
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			pollStatusHandler = (OnStgPollStatus)Delegate.Combine(pollStatusHandler, value);
			GC.KeepAlive(this);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			pollStatusHandler = (OnStgPollStatus)Delegate.Remove(pollStatusHandler, value);
			GC.KeepAlive(this);
		}
	}

	[SpecialName]
	protected void raise_PollStatusEvent(uint value0, StgStatusNet value1, int[] value2)
	{
		// Reading the field into a local once means a concurrent remove that sets it to null
		// between the check and the call cannot cause a null invocation.
		OnStgPollStatus onStgPollStatus = pollStatusHandler;
		if (onStgPollStatus != null)
		{
			onStgPollStatus(value0, value1, value2);
		}
	}

	/// <summary>
	/// Converts the native arguments and raises the event. For example, a count of 3 copies three
	/// ints from index_list. A count of 0 gives an empty array and never reads the pointer, and a
	/// negative count makes the array allocation throw OverflowException.
	/// </summary>
	private unsafe void StimulusFunctionPollStatusCallback(IntPtr pThis, uint status, IntPtr stgstatus, int number_of_list_entries, IntPtr index_list)
	{
		StgStatusNet arg = StgStatusNet.FromIntPtr(stgstatus);
		// index_list must point to at least number_of_list_entries readable ints, because nothing
		// checks the count against the buffer.
		int* value = (int*)index_list.ToPointer();
		int[] array = new int[number_of_list_entries];
		for (int i = 0; i < number_of_list_entries; i++)
		{
			array[i] = value[i];
		}
		OnStgPollStatus onStgPollStatus = pollStatusHandler;
		if (onStgPollStatus != null)
		{
			onStgPollStatus(status, arg, array);
		}
	}

	public partial class StimulusDeviceDataAndUnrolledData : IDisposable
	{
		/// <summary>
		/// Raw pointer to device-ready bytes whose size is m_device_data_length; it stays null with
		/// length 0 until it is set.
		/// </summary>
		internal unsafe byte* m_device_data;

		internal int m_device_data_length;

		internal unsafe int* m_unrolled_amplitude;

		internal unsafe uint* m_unrolled_sync;

		internal unsafe ulong* m_unrolled_duration;

		/// <summary>
		/// One length shared by all three unrolled pointers, so each must hold at least this many
		/// elements.
		/// </summary>
		internal int m_unrolled_length;

		/// <summary>
		/// Lazily filled copies returned by the Unrolled properties; after the first read, changes
		/// at the native pointers are no longer seen.
		/// </summary>
		internal int[] CachedUnrolledAmplitude;

		internal uint[] CachedUnrolledSync;

		internal ulong[] CachedUnrolledDuration;

		/// <summary>
		/// Unlike the unrolled properties, each read allocates and fills a fresh copy, so callers
		/// may modify the result freely. A length of 0 yields an empty array.
		/// </summary>
		public unsafe byte[] DeviceData
		{
			get
			{
				int device_data_length = m_device_data_length;
				byte[] array = new byte[device_data_length];
				for (int i = 0; i < m_device_data_length; i++)
				{
					array[i] = m_device_data[i];
				}
				return array;
			}
		}

		public int DeviceDataLength => m_device_data_length;

		/// <summary>
		/// The first read copies m_unrolled_length ints from native memory. Later reads return the
		/// same cached array instance, so a caller that edits it changes what every later reader
		/// sees.
		/// </summary>
		public unsafe int[] UnrolledAmplitude
		{
			get
			{
				if (CachedUnrolledAmplitude == null)
				{
					int unrolled_length = m_unrolled_length;
					CachedUnrolledAmplitude = new int[unrolled_length];
					for (int i = 0; i < m_unrolled_length; i++)
					{
						CachedUnrolledAmplitude[i] = m_unrolled_amplitude[i];
					}
				}
				return CachedUnrolledAmplitude;
			}
		}

		public unsafe uint[] UnrolledSync
		{
			get
			{
				if (CachedUnrolledSync == null)
				{
					int unrolled_length = m_unrolled_length;
					CachedUnrolledSync = new uint[unrolled_length];
					for (int i = 0; i < m_unrolled_length; i++)
					{
						CachedUnrolledSync[i] = m_unrolled_sync[i];
					}
				}
				return CachedUnrolledSync;
			}
		}

		public unsafe ulong[] UnrolledDuration
		{
			get
			{
				if (CachedUnrolledDuration == null)
				{
					int unrolled_length = m_unrolled_length;
					CachedUnrolledDuration = new ulong[unrolled_length];
					for (int i = 0; i < m_unrolled_length; i++)
					{
						CachedUnrolledDuration[i] = m_unrolled_duration[i];
					}
				}
				return CachedUnrolledDuration;
			}
		}

		/// <summary>
		/// Null pointers with zero lengths make every property return an empty array until native
		/// data is attached.
		/// </summary>
		public unsafe StimulusDeviceDataAndUnrolledData()
		{
			m_device_data = null;
			m_device_data_length = 0;
			m_unrolled_amplitude = null;
			m_unrolled_sync = null;
			m_unrolled_duration = null;
			m_unrolled_length = 0;
		}

		/// <summary>
		/// Only forwards to ReleaseNative, so both branches of Dispose(bool) end up releasing
		/// native memory.
		/// </summary>
		private void DestroyManaged()
		{
			ReleaseNative();
		}

		/// <summary>
		/// The disposing path goes through DestroyManaged and the finalizer path calls
		/// ReleaseNative directly; both reach the native release.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				DestroyManaged();
				return;
			}
			ReleaseNative();
		}

		/// <summary>
		/// SuppressFinalize comes after cleanup, so the finalizer does not run the release a second
		/// time; KeepAlive keeps this object reachable until both calls finish.
		/// </summary>
		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}

	public partial class SidebandData : IDisposable
	{
		/// <summary>
		/// Parallel native arrays of sideband values and their durations, both sized by
		/// m_SidebandLength.
		/// </summary>
		internal unsafe int* m_Sideband;

		internal unsafe ulong* m_SidebandDuration;

		internal int m_SidebandLength;

		internal int[] CachedSideband;

		internal ulong[] CachedDuration;

		/// <summary>
		/// Copies m_SidebandLength ints on the first read and returns the same cached array
		/// afterwards.
		/// </summary>
		public unsafe int[] Sideband
		{
			get
			{
				if (CachedSideband == null)
				{
					int sidebandLength = m_SidebandLength;
					CachedSideband = new int[sidebandLength];
					for (int i = 0; i < m_SidebandLength; i++)
					{
						CachedSideband[i] = m_Sideband[i];
					}
				}
				return CachedSideband;
			}
		}

		/// <summary>
		/// Cached in the same way as Sideband but in its own field, so each array is copied only
		/// when it is first read.
		/// </summary>
		public unsafe ulong[] Duration
		{
			get
			{
				if (CachedDuration == null)
				{
					int sidebandLength = m_SidebandLength;
					CachedDuration = new ulong[sidebandLength];
					for (int i = 0; i < m_SidebandLength; i++)
					{
						CachedDuration[i] = m_SidebandDuration[i];
					}
				}
				return CachedDuration;
			}
		}

		/// <summary>
		/// Starts empty, so Sideband and Duration return zero-length arrays until native data is
		/// attached.
		/// </summary>
		public unsafe SidebandData()
		{
			m_Sideband = null;
			m_SidebandDuration = null;
			m_SidebandLength = 0;
		}

		/// <summary>
		/// Disposing runs DestroyManaged; the finalizer path runs ReleaseNative directly.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				DestroyManaged();
				return;
			}
			ReleaseNative();
		}

		public void Dispose()
		{
			Dispose(disposing: true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}

public partial class CPulseGeneratorFunctionNet : CBranelorUsbFunctionNet
{
	public CPulseGeneratorFunctionNet(CBelneVia mcsusb, CBranelorUsbFunctionPointerContainer pPulseGeneratorFunctionPointerContainer)
		: base(mcsusb, pPulseGeneratorFunctionPointerContainer)
	{
	}
}

public partial class CPulseGeneratorFunctionNet
{
	private void DestroyManaged()
	{
	}

	private void ReleaseNative()
	{
	}

	/// <summary>
	/// The finally blocks make sure the base class releases its resources even if a local hook
	/// throws.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				DestroyManaged();
			}
			finally
			{
				base.Dispose(disposing: true);
			}
		}
		else
		{
			try
			{
				ReleaseNative();
			}
			finally
			{
				base.Dispose(disposing: false);
			}
		}
	}
}

/// <summary>
/// Plain parameter bag with public fields; a default instance has every value zero, which
/// HeadStageIDType uses for invalid entries.
/// </summary>
public class W2100_StimulusParametersNet
{
	public int DACResolution;

	public int TimeResolutionInNanoSeconds;

	public int VoltageRangeInMicroVolt;

	public int VoltageResolutionInMicroVolt;

	public int CurrentRangeInNanoAmp;

	public int CurrentResolutionInNanoAmp;
}

/// <summary>
/// Decodes a packed 32-bit headstage entry. The low 16 bits hold the ID, bits 24–27 a type code and
/// bits 20–21 a channel-count exponent. Equality compares the whole entry, while ordering compares
/// only the ID.
/// </summary>
public class HeadStageIDType : IComparable
{
	public enum HeadstageTypeEnum
	{
		Unknown,
		MeasuringOnly,
		OpticalStimulation,
		ElectricalStimulation
	}

	private bool _Valid;

	private uint _Entry;

	private string _UserDefinedName;

	private W2100_StimulusParametersNet _StimulusParameters;

	public bool Valid
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return _Valid;
		}
	}

	public uint Entry => _Entry;

	/// <summary>
	/// Truncates to the low 16 bits; for example, entry 0x0904ABCD gives ID 0xABCD.
	/// </summary>
	public ushort ID => (ushort)_Entry;

	public string SN => CWirelessBaseFunctionNet.CreateWirelessHeadstageSerialNumberString((ushort)_Entry);

	public string UserDefinedName => _UserDefinedName;

	/// <summary>
	/// Only type codes 4, 5, 8 and 9 have stimulation channels, with 2 to the power of bits 20–21
	/// of them. For entry 0x04300000 the type is 4 and the exponent is 3, which gives 8 channels;
	/// any other type gives 0.
	/// </summary>
	public int NumberOfStimulationChannels
	{
		get
		{
			switch ((_Entry >> 24) & 0xF)
			{
			case 4u:
			case 5u:
			case 8u:
			case 9u:
				return 1 << (int)((_Entry >> 20) & 3);
			default:
				return 0;
			}
		}
	}

	public W2100_StimulusParametersNet StimulusParameters => _StimulusParameters;

	/// <summary>
	/// Applies only to type codes 8 and 9 and needs bits 16–19 to equal 4 with bits 22–23 clear.
	/// Entry 0x08040000 gives true, and 0x08C40000 gives false because bits 22–23 are set.
	/// </summary>
	public bool W16IsW14
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			switch ((_Entry >> 24) & 0xF)
			{
			case 8u:
			case 9u:
			{
				uint num = _Entry >> 16;
				if ((num & 0xF) == 4 && (num & 0xC0) == 0)
				{
					return true;
				}
				break;
			}
			}
			return false;
		}
	}

	/// <summary>
	/// ID 65535 is rejected without any query. Otherwise the stimulus parameter lookup runs only if
	/// the name lookup returned 0. On any failure the object is marked invalid with an empty name
	/// and zeroed parameters, replacing anything the name lookup may have written.
	/// </summary>
	public HeadStageIDType(uint entry, CW2100_FunctionNet device)
	{
		_Entry = entry;
		uint entry2 = _Entry;
		if ((ushort)entry2 != 65535 && device.GetUserDefinedNameCache((ushort)entry2, out _UserDefinedName) == 0 && device.GetStimulusParametersCache(entry, out _StimulusParameters) == 0)
		{
			_Valid = true;
			return;
		}
		_Valid = false;
		_UserDefinedName = "";
		_StimulusParameters = new W2100_StimulusParametersNet();
	}

	/// <summary>
	/// Requires the exact same runtime type and compares all 32 bits of the entry.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public override bool Equals(object obj)
	{
		if ((object)obj == null)
		{
			return false;
		}
		Type type = GetType();
		if (obj.GetType() != type)
		{
			GC.KeepAlive(this);
			return false;
		}
		return _Entry == ((HeadStageIDType)obj)._Entry;
	}

	/// <summary>
	/// Null sorts first (returns 1), and any other exact type, subclasses included, throws.
	/// Subtracting two 16-bit IDs stays within ±65535, so it cannot overflow; IDs 5 and 10 give −5.
	/// Entries that differ only in the upper 16 bits compare as 0 even though Equals returns false
	/// for them.
	/// </summary>
	public virtual int CompareTo(object obj)
	{
		if ((object)obj == null)
		{
			return 1;
		}
		Type typeFromHandle = typeof(HeadStageIDType);
		if (obj.GetType() != typeFromHandle)
		{
			throw new ArgumentException("object is not a HeadStageIDType");
		}
		int result = (int)(ushort)_Entry - (int)(ushort)((HeadStageIDType)obj)._Entry;
		GC.KeepAlive(this);
		return result;
	}
}

public class HeadStageIDTypeState
{
	private HeadStageIDType _IdType;

	private uint _State;

	public uint State => _State;

	public HeadStageIDType IdType => _IdType;

	/// <summary>
	/// Bit 0 of the state; a state of 3 sets both flags, while a state of 2 sets only DataState.
	/// </summary>
	public bool ControlState
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return (_State & 1) != 0;
		}
	}

	/// <summary>
	/// Bit 1 of the state.
	/// </summary>
	public bool DataState
	{
		[return: MarshalAs(UnmanagedType.U1)]
		get
		{
			return ((_State >> 1) & 1) != 0;
		}
	}

	internal HeadStageIDTypeState(HeadStageIDType idType, uint state)
	{
		_IdType = idType;
		_State = state;
	}
}

/// <summary>
/// Pairs a headstage identity with editable extra text for display; equality and hashing ignore
/// that text.
/// </summary>
public class HeadstageIDTypeObject
{
	private HeadStageIDType _IdType;

	private string _AdditionalText;

	public HeadStageIDType IdType => _IdType;

	public string AdditionalText
	{
		get
		{
			return _AdditionalText;
		}
		set
		{
			_AdditionalText = value;
		}
	}

	public HeadstageIDTypeObject(HeadStageIDType idType)
	{
		_IdType = idType;
		_AdditionalText = string.Empty;
	}

	/// <summary>
	/// Joins the identity's text, a space, the user-defined name, a space and the extra text. With
	/// empty extra text the result therefore ends in a space.
	/// </summary>
	public override string ToString()
	{
		string additionalText = _AdditionalText;
		string s = " ";
		string userDefinedName = _IdType.UserDefinedName;
		string s2 = " ";
		string result = _IdType.ToString() + s2 + userDefinedName + s + additionalText;
		GC.KeepAlive(this);
		return result;
	}

	/// <summary>
	/// Exact-type check, then defers to HeadStageIDType.Equals, which compares full entries.
	/// </summary>
	[return: MarshalAs(UnmanagedType.U1)]
	public override bool Equals(object obj)
	{
		if ((object)obj == null)
		{
			return false;
		}
		Type typeFromHandle = typeof(HeadstageIDTypeObject);
		if (obj.GetType() != typeFromHandle)
		{
			GC.KeepAlive(this);
			return false;
		}
		bool result = _IdType.Equals(((HeadstageIDTypeObject)obj)._IdType);
		GC.KeepAlive(this);
		return result;
	}

	/// <summary>
	/// Hashes the full entry, which matches the comparison Equals uses.
	/// </summary>
	public override int GetHashCode()
	{
		return _IdType.Entry.GetHashCode();
	}
}

/// <summary>
/// Holds raw charge and voltage readings; the string properties scale them for display.
/// </summary>
public class BatteryState
{
	private uint _Charge;

	private uint _Voltage;

	public uint Charge => _Charge;

	public uint Voltage => _Voltage;

	/// <summary>
	/// Scales the charge by 1/256 and rounds halves away from zero, then caps the result at 100. A
	/// charge of 12800 gives "50%", and 26000 gives 101.5625, which rounds to 102 and is capped to
	/// "100%".
	/// </summary>
	public string ChargeString
	{
		get
		{
			string s = "%";
			int value = (int)Math.Round(0.00390625 * (double)_Charge, MidpointRounding.AwayFromZero);
			if (value > 100)
			{
				value = 100;
			}
			string result = value + s;
			GC.KeepAlive(this);
			return result;
		}
	}

	/// <summary>
	/// Shifts out the low byte and divides by 25 to pick a quarter. For example, 12800 gives 50 and
	/// then 2, shown as "50 - 75%"; every result of 3 or more falls into the last band.
	/// </summary>
	public string ChargeRegionString => ((_Charge >> 8) / 25) switch
	{
		0u => "0 - 25%", 
		1u => "25 - 50%", 
		2u => "50 - 75%", 
		_ => "75 - 100%", 
	};

	/// <summary>
	/// Multiplies the raw value by 1.25 and 0.0625 and divides by 1000. For example, 48000 gives
	/// 3.75 and is shown as "3.75V"; the decimal separator comes from the current culture.
	/// </summary>
	public string VoltageString
	{
		get
		{
			string text = "V";
			string result = (0.0625 * (1.25 * (double)_Voltage) / 1000.0).ToString("0.00") + text;
			GC.KeepAlive(this);
			return result;
		}
	}

	internal BatteryState(uint charge, uint voltage)
	{
		_Charge = charge;
		_Voltage = voltage;
	}
}

public partial class CW2100_StimulatorFunctionNet : CBranelorUsbFunctionNet
{
	/// <summary>
	/// Flag values assigned in the static constructor: BOOST_BIT 1, GND_SWITCH_BIT 2, SYNC_BIT0 4,
	/// SYNC_BIT1 8.
	/// </summary>
	public static uint BOOST_BIT;

	public static uint GND_SWITCH_BIT;

	public static uint SYNC_BIT0;

	public static uint SYNC_BIT1;

	private OnStgPollStatus pollStatusHandler;

	private OnStgPollStatusCallback PollStatusCallbackDelegate;

	public event OnStgPollStatus PollStatusEvent
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		add
		{
			pollStatusHandler = (OnStgPollStatus)Delegate.Combine(pollStatusHandler, value);
			GC.KeepAlive(this);
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		remove
		{
			pollStatusHandler = (OnStgPollStatus)Delegate.Remove(pollStatusHandler, value);
			GC.KeepAlive(this);
		}
	}

	[SpecialName]
	protected void raise_PollStatusEvent(uint value0, StgStatusNet value1, int[] value2)
	{
		OnStgPollStatus onStgPollStatus = pollStatusHandler;
		if (onStgPollStatus != null)
		{
			onStgPollStatus(value0, value1, value2);
		}
	}

	/// <summary>
	/// Same conversion as the stimulus callback: copies number_of_list_entries ints from index_list
	/// and then raises PollStatusEvent through a local copy of the handler.
	/// </summary>
	private unsafe void PollStatusCallback(IntPtr pThis, uint status, IntPtr stgstatus, int number_of_list_entries, IntPtr index_list)
	{
		StgStatusNet arg = StgStatusNet.FromIntPtr(stgstatus);
		int* value = (int*)index_list.ToPointer();
		int[] array = new int[number_of_list_entries];
		for (int i = 0; i < number_of_list_entries; i++)
		{
			array[i] = value[i];
		}
		OnStgPollStatus onStgPollStatus = pollStatusHandler;
		if (onStgPollStatus != null)
		{
			onStgPollStatus(status, arg, array);
		}
	}

	/// <summary>
	/// Runs before the first access to any static member, so the bit fields are set before anyone
	/// reads them.
	/// </summary>
	static CW2100_StimulatorFunctionNet()
	{
		SYNC_BIT1 = 8u;
		SYNC_BIT0 = 4u;
		GND_SWITCH_BIT = 2u;
		BOOST_BIT = 1u;
	}
}

public partial class CW2100_FunctionNet : CWirelessBaseFunctionNet
{
	public class AudioChannelsNet
	{
		public W2100DacqGroupChannelEnumNet dacqgroup;

		public int channel;

		public int amplification;
	}

	private CW2100_StimulatorFunctionNet m_StimulatorFunction;

	private CPulseGeneratorFunctionNet m_PulseGenerator;

	public CW2100_StimulatorFunctionNet Stimulator => m_StimulatorFunction;

	public CPulseGeneratorFunctionNet PulseGenerator => m_PulseGenerator;

	/// <summary>
	/// If either sub-object constructor throws, flag stays false and the finally block disposes the
	/// base before the exception continues to the caller.
	/// </summary>
	public CW2100_FunctionNet(CBelneVia mcsusb, CBranelorUsbFunctionPointerContainer w2100_FunctionPointerContainer)
		: base(mcsusb, w2100_FunctionPointerContainer)
	{
		bool flag = false;
		try
		{
			m_StimulatorFunction = new CW2100_StimulatorFunctionNet(mcsusb);
			m_PulseGenerator = new CPulseGeneratorFunctionNet(mcsusb);
			flag = true;
		}
		finally
		{
			if (!flag)
			{
				base.Dispose(disposing: true);
			}
		}
	}

	/// <summary>
	/// Static forwarders that clear the wireless user-defined name cache for one ID, or for all IDs
	/// when no argument is given.
	/// </summary>
	public static void ClearUserDefinedNameCache(ushort ID)
	{
		CNetWrapper.ClearWirelessUserDefinedNameCache(ID);
	}

	public static void ClearUserDefinedNameCache()
	{
		CNetWrapper.ClearWirelessUserDefinedNameCache();
	}

	/// <summary>
	/// Same pattern for the stimulus parameter cache: one ID, or everything when no argument is
	/// given.
	/// </summary>
	public static void ClearStimulusParametersCache(ushort ID)
	{
		CNetWrapper.ClearWirelessStimulusParametersCache(ID);
	}

	public static void ClearStimulusParametersCache()
	{
		CNetWrapper.ClearWirelessStimulusParametersCache();
	}
}

public class CMeaAudioFunctionNet : CBranelorUsbFunctionNet
{
	public class s_setaudionet
	{
		public int channel;

		public int amplification;
	}

	public CMeaAudioFunctionNet(CBelneVia mcsusb, CBranelorUsbFunctionPointerContainer meaAudioFunctionPointerContainer)
		: base(mcsusb, meaAudioFunctionPointerContainer)
	{
	}
}

public class CMeaDigitalDataFunctionNet : CBranelorUsbFunctionNet
{
	public  CMeaDigitalDataFunctionNet(CBelneVia mcsusb, CBranelorUsbFunctionPointerContainer meaDigitalFunctionPointerContainer)
		: base(mcsusb, meaDigitalFunctionPointerContainer)
	{
	}
}

public class CMeaFeedbackFunctionNet : CBranelorUsbFunctionNet
{
	public CMeaFeedbackFunctionNet(CBelneVia mcsusb, CBranelorUsbFunctionPointerContainer meaFeedbackFunctionNet)
		: base(mcsusb, meaFeedbackFunctionNet)
	{
	}
}

public partial class CMeaDeviceNet : CBranelorUsbDacqNet
{
	/// <summary>
	/// Keeps a back-reference to the owning device.
	/// </summary>
	public class CHWInfo
	{
		public class CVoltageRangeInfoNet
		{
			public int VoltageRangeInMicroVolt;

			public string VoltageRangeDisplayStringMilliVolt;

			/// <summary>
			/// Stores the range in microvolts together with its ready-made millivolt display text.
			/// </summary>
			public CVoltageRangeInfoNet(int vr, string vrString)
			{
				VoltageRangeInMicroVolt = vr;
				VoltageRangeDisplayStringMilliVolt = vrString;
			}
		}

		private CMeaDeviceNet m_device;

		public CHWInfo(CMeaDeviceNet device)
		{
			m_device = device;
		}
	}

	/// <summary>
	/// This and the function wrappers below stay null until CreateFunctionClasses runs.
	/// </summary>
	private CHWInfo _HWInfo;

	private unsafe CMeaDevice* m_pDevice;

	private CMeFunctionNet m_pMeFunctionNet;

	private CWClassicFunctionNet m_pWClassicFunctionNet;

	private CW2100_FunctionNet m_pW2100_FunctionNet;

	private CMeaAudioFunctionNet m_pMeaAudioFunctionNet;

	private CMeaDigitalDataFunctionNet m_pMeaDigitalDataFunctionNet;

	private CMeaFeedbackFunctionNet m_pMeaFeedbackFunctionNet;

	public CMeFunctionNet MeFunctionNet => m_pMeFunctionNet;

	public CWClassicFunctionNet WClassicFunctionNet => m_pWClassicFunctionNet;

	public CW2100_FunctionNet W2100_FunctionNet => m_pW2100_FunctionNet;

	public CMeaAudioFunctionNet MeaAudioFunctionNet => m_pMeaAudioFunctionNet;

	public CMeaDigitalDataFunctionNet MeaDigitalDataFunctionNet => m_pMeaDigitalDataFunctionNet;

	public CMeaFeedbackFunctionNet MeaFeedbackFunctionNet => m_pMeaFeedbackFunctionNet;

	/// <summary>
	/// Calls GetGain on every read with no caching; subclasses may override it.
	/// </summary>
	public virtual int Gain => GetGain();

	public virtual int AnalogGain => GetAnalogGain();

	public CHWInfo HWInfo
	{
		get
		{
			return _HWInfo;
		}
		private set
		{
			_HWInfo = value;
		}
	}

	private void DestroyManaged()
	{
	}

	/// <summary>
	/// Only the disposing path runs the local hook; both paths end in the base Dispose.
	/// </summary>
	[HandleProcessCorruptedStateExceptions]
	protected unsafe override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				DestroyManaged();
			}
			finally
			{
				base.Dispose(disposing: true);
			}
		}
		else
		{
			base.Dispose(disposing: false);
		}
	}

	/// <summary>
	/// Dereferences m_pDevice, so it must point to a valid device first. Each wrapper gets a
	/// container created with owner set to true. If one constructor throws, the wrappers already
	/// assigned remain in place and HWInfo stays unset.
	/// </summary>
	protected unsafe void CreateFunctionClasses()
	{
		m_pMeFunctionNet = new CMeFunctionNet(this, new CBranelorUsbFunctionPointerContainer(m_pDevice->me_func, owner: true));
		m_pWClassicFunctionNet = new CWClassicFunctionNet(this, new CBranelorUsbFunctionPointerContainer(m_pDevice->w_classic_func, owner: true));
		m_pW2100_FunctionNet = new CW2100_FunctionNet(this, new CBranelorUsbFunctionPointerContainer(m_pDevice->w2100_func, owner: true));
		m_pMeaAudioFunctionNet = new CMeaAudioFunctionNet(this, new CBranelorUsbFunctionPointerContainer(m_pDevice->mea_audio_func, owner: true));
		m_pMeaDigitalDataFunctionNet = new CMeaDigitalDataFunctionNet(this, new CBranelorUsbFunctionPointerContainer(m_pDevice->mea_digi_func, owner: true));
		m_pMeaFeedbackFunctionNet = new CMeaFeedbackFunctionNet(this, new CBranelorUsbFunctionPointerContainer(m_pDevice->mea_feedback_func, owner: true));
		_HWInfo = new CHWInfo(this);
	}
}

public partial class CMC_CardDeviceNet : CMeaDeviceNet
{
	/// <summary>
	/// A private field of its own, separate from the base class's private pointer of the same name.
	/// </summary>
	private unsafe CMC_CardDevice* m_pDevice;

	private void DestroyManaged()
	{
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				DestroyManaged();
			}
			finally
			{
				base.Dispose(disposing: true);
			}
		}
		else
		{
			base.Dispose(disposing: false);
		}
	}
}

public class CMeaUSBDeviceNet : CMeaDeviceNet
{
	private unsafe CMeaUSBDevice* m_pDevice;

	/// <summary>
	/// Both constructors pass the container to the base and leave this class's own pointer null.
	/// </summary>
	internal unsafe CMeaUSBDeviceNet(CBranelorUsbPointerContainer pDevice)
		: base(pDevice)
	{
		m_pDevice = null;
	}

	internal unsafe CMeaUSBDeviceNet(CBranelorUsbPointerContainer pDevice, OnChannelData channelData, OnError error)
		: base(pDevice, channelData, error)
	{
		m_pDevice = null;
	}

	private void DestroyManaged()
	{
	}

	[HandleProcessCorruptedStateExceptions]
	protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
	{
		if (disposing)
		{
			try
			{
				DestroyManaged();
			}
			finally
			{
				base.Dispose(disposing: true);
			}
		}
		else
		{
			base.Dispose(disposing: false);
		}
	}
}

public partial class CCMOSMea_FunctionNet : CBranelorUsbFunctionNet
{
	public CCMOSMea_FunctionNet(CBelneVia mcsusb, CBranelorUsbFunctionPointerContainer cMOSMea_FunctionPointerContainer)
		: base(mcsusb, cMOSMea_FunctionPointerContainer)
	{
	}

	/// <summary>
	/// Each overload in this class forwards to the overload with an extra trailing argument and
	/// always passes 0u for it.
	/// </summary>
	public uint GetNumberOfSupportedGroups()
	{
		return GetNumberOfSupportedGroups(0u);
	}

	public DacqGroupChannelEnumNet GetGroupID(uint Index)
	{
		return GetGroupID(Index, 0u);
	}

	public uint GetGroupNumberOfChannels(DacqGroupChannelEnumNet GroupID)
	{
		return GetGroupNumberOfChannels(GroupID, 0u);
	}

	public DacqMeaGroupTypeEnumNet GetGroupType(DacqGroupChannelEnumNet GroupID)
	{
		return GetGroupType(GroupID, 0u);
	}

	public void EnableChannelsInGroup(DacqGroupChannelEnumNet GroupID, List<bool> EnabledChannelsBitMap)
	{
		EnableChannelsInGroup(GroupID, EnabledChannelsBitMap, 0u);
	}

	public List<bool> GetEnabledChannelsInGroup(DacqGroupChannelEnumNet GroupID)
	{
		return GetEnabledChannelsInGroup(GroupID, 0u);
	}

	public SampleSizeNet GetGroupSampleSize(DacqGroupChannelEnumNet GroupID)
	{
		return GetGroupSampleSize(GroupID, 0u);
	}

	public uint GetGroupResolutionPerDigit(DacqGroupChannelEnumNet GroupID)
	{
		return GetGroupResolutionPerDigit(GroupID, 0u);
	}

	public CMOSMeaValueUnitEnumNet GetGroupUnit(DacqGroupChannelEnumNet GroupID)
	{
		return GetGroupUnit(GroupID, 0u);
	}

	public int GetGroupDCOffset(DacqGroupChannelEnumNet GroupID)
	{
		return GetGroupDCOffset(GroupID, 0u);
	}

	public int GetGroupADCBits(DacqGroupChannelEnumNet GroupID)
	{
		return GetGroupADCBits(GroupID, 0u);
	}

	public uint GetGroupChannelBitmaskBySelect(DacqGroupChannelEnumNet GroupID, uint ChannelNumber)
	{
		return GetGroupChannelBitmaskBySelect(GroupID, ChannelNumber, 0u);
	}

	public CMOSMeaInterfaceADCEnumNet GetGroupChannelBitmaskInterfaceADC(uint ChannelNumber)
	{
		return GetGroupChannelBitmaskInterfaceADC(ChannelNumber, 0u);
	}

	public CMOSMeaIFDigChannelEnumNet GetGroupChannelBitmaskIFDigChannels(uint ChannelNumber)
	{
		return GetGroupChannelBitmaskIFDigChannels(ChannelNumber, 0u);
	}

	public CMOSMeaHeadstage1NCBathCurrentEnumNet GetGroupChannelBitmaskHS1NCBathCurrent(uint ChannelNumber)
	{
		return GetGroupChannelBitmaskHS1NCBathCurrent(ChannelNumber, 0u);
	}

	public CMOSMeaHeadstage1NCCol2CurrentEnumNet GetGroupChannelBitmaskHS1NCCol2Current(uint ChannelNumber)
	{
		return GetGroupChannelBitmaskHS1NCCol2Current(ChannelNumber, 0u);
	}

	public CMOSMeaHeadstage1NChipTempEnumNet GetGroupChannelBitmaskHS1NChipTemp(uint ChannelNumber)
	{
		return GetGroupChannelBitmaskHS1NChipTemp(ChannelNumber, 0u);
	}

	public CMOSMeaSTG1DACSignalEnumNet GetGroupChannelBitmaskSTG1DACSignal(uint ChannelNumber)
	{
		return GetGroupChannelBitmaskSTG1DACSignal(ChannelNumber, 0u);
	}

	public CMOSMeaHS1SidebandEnumNet GetGroupChannelBitmaskHS1Sidebands(uint ChannelNumber)
	{
		return GetGroupChannelBitmaskHS1Sidebands(ChannelNumber, 0u);
	}

	public CMOSMeaHS1TriggerStatusEnumNet GetGroupChannelBitmaskHS1TriggerStatus(uint ChannelNumber)
	{
		return GetGroupChannelBitmaskHS1TriggerStatus(ChannelNumber, 0u);
	}

	public CMOSMeaPacketFrameContextGroupEnumNet GetGroupChannelBitmaskPacketFrameContext(uint ChannelNumber)
	{
		return GetGroupChannelBitmaskPacketFrameContext(ChannelNumber, 0u);
	}
}
