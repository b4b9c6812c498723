/*
 * Wraps a raw pointer to a native acquisition device and exposes that device's channel block
 * through the nested ChannelBlockNet, which forwards each call to native functions on the block
 * located 28 bytes into the device object. SetupGroupDacqQueue must run before any group read. It
 * configures checksum and ADC width, then creates one handle per non-empty channel group and
 * records it in a group-to-handle map that the GetGroupChannelData methods look up. Reads either
 * pull frames one at a time into jagged arrays or read every queue of a handle into a dictionary
 * keyed by channel number. ChannelDataCallback and ErrorCallback relay native notifications to
 * .NET events. The DigitalSource overloads wrap each device-specific enum in DigitalSource<T>.
 * Defining DEBUG here keeps the Debug.Assert checks compiled in.
 */
#define DEBUG
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
namespace Branelor.Usb
{
    /// <summary>
    /// Public event signature. ChannelDataCallback passes this wrapper itself as dacq and the
    /// native sample count as numFrames.
    /// </summary>
    public delegate void OnChannelData(CBranelorUsbDacqNet dacq, int CbHandle, int numFrames);

    /// <summary>
    /// Native-facing form of the same callback; it carries a native object pointer, which
    /// ChannelDataCallback ignores.
    /// </summary>
    internal delegate void OnChannelDataCallback(IntPtr pThis, int CbHandle, int numSamples);
	public partial class CBranelorUsbDacqNet : CBelneVia
	{
		public partial class ChannelBlockNet
		{
			/// <summary>
			/// Owning device wrapper; every native call in this class reaches the channel block
			/// through its m_pDevice.
			/// </summary>
			private CBranelorUsbDacqNet m_parent;

			/// <summary>
			/// Maps each group to the handle that SetupGroupDacqQueue created for it. It is empty
			/// until then, so the GetGroupChannelData methods throw KeyNotFoundException for any
			/// group.
			/// </summary>
			private Dictionary<DacqGroupChannelEnumNet, int> m_dict_group_handle;

			/// <summary>
			/// Supplies the group list, per-group channel enable flags and sample sizes that
			/// SetupGroupDacqQueue iterates.
			/// </summary>
			private CDacqGroupChannelSelectionNet m_pGroupCalls;

			public ChannelBlockNet(CBranelorUsbDacqNet parent)
			{
				m_parent = parent;
				m_pGroupCalls = new CDacqGroupChannelSelectionNet(parent);
				m_dict_group_handle = new Dictionary<DacqGroupChannelEnumNet, int>();
			}

			/// <summary>
			/// Passes handle and queue to Module1.ctm on the channel block at byte 28 of the native
			/// device and returns its count. The ReadAsFrameArray methods use this count to cap how
			/// many frames they read. GC.KeepAlive keeps this object reachable until the native
			/// call has returned.
			/// </summary>
			public virtual unsafe int AvailFrames(int handle, int queue)
			{
				int result = Module1.ctm((CBranelorUsbDacq.CChannelBlock*)((byte*)m_parent.m_pDevice + 28), handle, queue);
				GC.KeepAlive(this);
				return result;
			}

			/// <summary>
			/// Returns the smaller of frames and the available count, reading each frame with its
			/// own single-frame ReadFramesUI16 call so each element is one frame. For example, 10
			/// available with frames = 4 gives frames_ret = 4 and four reads. With 2 available,
			/// frames_ret = 2. A negative frames makes the array allocation throw
			/// OverflowException.
			/// </summary>
			public virtual ushort[][] ReadAsFrameArrayUI16(int handle, int queue, int frames, out int frames_ret)
			{
				int num = AvailFrames(handle, queue);
				frames_ret = num;
				if (num > frames)
				{
					frames_ret = frames;
				}
				int num2 = frames_ret;
				ushort[][] array = new ushort[num2][];
				int num3 = 0;
				if (0 < num2)
				{
					do
					{
						int frames_ret2;
						ushort[] value = ReadFramesUI16(handle, queue, 1, out frames_ret2);
						array[num3] = value;
						// Active because DEBUG is defined at the top of the file; each
						// single-frame read is expected to report exactly one frame.
						Debug.Assert(frames_ret2 == 1);
						num3++;
					}
					while (num3 < frames_ret);
				}
				GC.KeepAlive(this);
				return array;
			}

			/// <summary>
			/// Same capped one-frame-per-call loop as ReadAsFrameArrayUI16, using ReadFramesI16.
			/// </summary>
			public virtual short[][] ReadAsFrameArrayI16(int handle, int queue, int frames, out int frames_ret)
			{
				int num = AvailFrames(handle, queue);
				frames_ret = num;
				if (num > frames)
				{
					frames_ret = frames;
				}
				int num2 = frames_ret;
				short[][] array = new short[num2][];
				int num3 = 0;
				if (0 < num2)
				{
					do
					{
						int frames_ret2;
						short[] value = ReadFramesI16(handle, queue, 1, out frames_ret2);
						array[num3] = value;
						Debug.Assert(frames_ret2 == 1);
						num3++;
					}
					while (num3 < frames_ret);
				}
				GC.KeepAlive(this);
				return array;
			}

			/// <summary>
			/// Same capped one-frame-per-call loop as ReadAsFrameArrayUI16, using ReadFramesUI32.
			/// </summary>
			public virtual uint[][] ReadAsFrameArrayUI32(int handle, int queue, int frames, out int frames_ret)
			{
				int num = AvailFrames(handle, queue);
				frames_ret = num;
				if (num > frames)
				{
					frames_ret = frames;
				}
				int num2 = frames_ret;
				uint[][] array = new uint[num2][];
				int num3 = 0;
				if (0 < num2)
				{
					do
					{
						int frames_ret2;
						uint[] value = ReadFramesUI32(handle, queue, 1, out frames_ret2);
						array[num3] = value;
						Debug.Assert(frames_ret2 == 1);
						num3++;
					}
					while (num3 < frames_ret);
				}
				GC.KeepAlive(this);
				return array;
			}

			/// <summary>
			/// Same capped one-frame-per-call loop as ReadAsFrameArrayUI16, using ReadFramesI32.
			/// </summary>
			public virtual int[][] ReadAsFrameArrayI32(int handle, int queue, int frames, out int frames_ret)
			{
				int num = AvailFrames(handle, queue);
				frames_ret = num;
				if (num > frames)
				{
					frames_ret = frames;
				}
				int num2 = frames_ret;
				int[][] array = new int[num2][];
				int num3 = 0;
				if (0 < num2)
				{
					do
					{
						int frames_ret2;
						int[] value = ReadFramesI32(handle, queue, 1, out frames_ret2);
						array[num3] = value;
						Debug.Assert(frames_ret2 == 1);
						num3++;
					}
					while (num3 < frames_ret);
				}
				GC.KeepAlive(this);
				return array;
			}

			/// <summary>
			/// Reads up to frames frames from each queue of the handle, keying each queue's data by
			/// the channel number GetChannel reports for it; the sensor and group outputs are
			/// discarded. frames_ret ends as the count from the last queue read and stays 0 when
			/// the handle has no queues. Dictionary.Add throws ArgumentException if two queues
			/// report the same channel number.
			/// </summary>
			public virtual Dictionary<int, ushort[]> ReadFramesDictUI16(int handle, int frames, out int frames_ret)
			{
				frames_ret = 0;
				int numberOfQueues = GetNumberOfQueues(handle);
				Dictionary<int, ushort[]> dictionary = new Dictionary<int, ushort[]>(numberOfQueues);
				int num = 0;
				if (0 < numberOfQueues)
				{
					do
					{
						GetChannel(handle, num, 0, out var q_nrSensorX, out var q_nrSensorY, out var q_nrChannel, out var q_group);
						ushort[] value = ReadFramesUI16(handle, num, frames, out var frames_ret2);
						dictionary.Add(q_nrChannel, value);
						frames_ret = frames_ret2;
						num++;
					}
					while (num < numberOfQueues);
				}
				GC.KeepAlive(this);
				return dictionary;
			}

			/// <summary>
			/// Same per-queue dictionary read as ReadFramesDictUI16, using ReadFramesI16.
			/// </summary>
			public virtual Dictionary<int, short[]> ReadFramesDictI16(int handle, int frames, out int frames_ret)
			{
				frames_ret = 0;
				int numberOfQueues = GetNumberOfQueues(handle);
				Dictionary<int, short[]> dictionary = new Dictionary<int, short[]>(numberOfQueues);
				int num = 0;
				if (0 < numberOfQueues)
				{
					do
					{
						GetChannel(handle, num, 0, out var q_nrSensorX, out var q_nrSensorY, out var q_nrChannel, out var q_group);
						short[] value = ReadFramesI16(handle, num, frames, out var frames_ret2);
						dictionary.Add(q_nrChannel, value);
						frames_ret = frames_ret2;
						num++;
					}
					while (num < numberOfQueues);
				}
				GC.KeepAlive(this);
				return dictionary;
			}

			/// <summary>
			/// Same per-queue dictionary read as ReadFramesDictUI16, using ReadFramesUI32.
			/// </summary>
			public virtual Dictionary<int, uint[]> ReadFramesDictUI32(int handle, int frames, out int frames_ret)
			{
				frames_ret = 0;
				int numberOfQueues = GetNumberOfQueues(handle);
				Dictionary<int, uint[]> dictionary = new Dictionary<int, uint[]>(numberOfQueues);
				int num = 0;
				if (0 < numberOfQueues)
				{
					do
					{
						GetChannel(handle, num, 0, out var q_nrSensorX, out var q_nrSensorY, out var q_nrChannel, out var q_group);
						uint[] value = ReadFramesUI32(handle, num, frames, out var frames_ret2);
						dictionary.Add(q_nrChannel, value);
						frames_ret = frames_ret2;
						num++;
					}
					while (num < numberOfQueues);
				}
				GC.KeepAlive(this);
				return dictionary;
			}

			/// <summary>
			/// Same per-queue dictionary read as ReadFramesDictUI16, using ReadFramesI32.
			/// </summary>
			public virtual Dictionary<int, int[]> ReadFramesDictI32(int handle, int frames, out int frames_ret)
			{
				frames_ret = 0;
				int numberOfQueues = GetNumberOfQueues(handle);
				Dictionary<int, int[]> dictionary = new Dictionary<int, int[]>(numberOfQueues);
				int num = 0;
				if (0 < numberOfQueues)
				{
					do
					{
						GetChannel(handle, num, 0, out var q_nrSensorX, out var q_nrSensorY, out var q_nrChannel, out var q_group);
						int[] value = ReadFramesI32(handle, num, frames, out var frames_ret2);
						dictionary.Add(q_nrChannel, value);
						frames_ret = frames_ret2;
						num++;
					}
					while (num < numberOfQueues);
				}
				GC.KeepAlive(this);
				return dictionary;
			}

			/// <summary>
			/// Looks up the handle that SetupGroupDacqQueue stored for group and reads all its
			/// queues. A group that was skipped or never set up throws KeyNotFoundException here.
			/// </summary>
			public virtual Dictionary<int, ushort[]> GetGroupChannelDataUI16(DacqGroupChannelEnumNet group, int frames, out int frames_ret)
			{
				int handle = m_dict_group_handle[group];
				return ReadFramesDictUI16(handle, frames, out frames_ret);
			}

			public virtual Dictionary<int, short[]> GetGroupChannelDataI16(DacqGroupChannelEnumNet group, int frames, out int frames_ret)
			{
				int handle = m_dict_group_handle[group];
				return ReadFramesDictI16(handle, frames, out frames_ret);
			}

			public virtual Dictionary<int, uint[]> GetGroupChannelDataUI32(DacqGroupChannelEnumNet group, int frames, out int frames_ret)
			{
				int handle = m_dict_group_handle[group];
				return ReadFramesDictUI32(handle, frames, out frames_ret);
			}

			public virtual Dictionary<int, int[]> GetGroupChannelDataI32(DacqGroupChannelEnumNet group, int frames, out int frames_ret)
			{
				int handle = m_dict_group_handle[group];
				return ReadFramesDictI32(handle, frames, out frames_ret);
			}

			/// <summary>
			/// Steps run in order. Checksum channels and offset come from the channel layout, Init
			/// receives the ADC bit width, and only then are per-group blocks added, with
			/// SetCommonThreshold applied last. The map is replaced, so handles from an earlier
			/// setup are no longer reachable through the GetGroupChannelData methods.
			/// </summary>
			public void SetupGroupDacqQueue(int queuesize, int threshold, uint virtualDevice)
			{
				m_parent.GetChannelLayout(out var nRows, out var nColumns, out var nValidChannels, out var channelDataDiff, out var ADCBits, virtualDevice);
				SetCheckChecksum((uint)nValidChannels, (uint)channelDataDiff);
				Init(ADCBits);
				m_dict_group_handle = new Dictionary<DacqGroupChannelEnumNet, int>();
				// Running offset passed to AddBlocksAndChannels; each added group advances it by
				// its enabled-channel count times the low byte of its sample size.
				int num = 0;
				int num2 = (int)m_pGroupCalls.GetNumberOfSupportedGroups(virtualDevice);
				DacqGroupChannelEnumNet dacqGroupChannelEnumNet;
				int num3 = 0;
				while (num3 < num2)
				{
					dacqGroupChannelEnumNet = m_pGroupCalls.GetGroupID((uint)num3, virtualDevice);
					// PacketFrameContextGroup and groups reporting zero channels get no handle and
					// do not move the offset.
					if (dacqGroupChannelEnumNet != DacqGroupChannelEnumNet.PacketFrameContextGroup && m_pGroupCalls.GetGroupNumberOfChannels(dacqGroupChannelEnumNet, virtualDevice) > 0)
					{
						List<bool> enabledChannelsInGroup = m_pGroupCalls.GetEnabledChannelsInGroup(dacqGroupChannelEnumNet, virtualDevice);
						SampleSizeNet groupSampleSize = m_pGroupCalls.GetGroupSampleSize(dacqGroupChannelEnumNet, virtualDevice);
						// Only the low 8 bits of the sample-size value serve as the per-channel
						// width. A zero width throws before any block is added for this group.
						int num4 = (int)groupSampleSize & 0xFF;
						if (num4 == 0)
						{
							throw new CUsbExceptionNet(2685403150u);
						}
						// Counts enabled channels with the same loop as GetNListTrue; an empty
						// list leaves the count at 0.
						int num5 = 0;
						int num6 = 0;
						if (0 < enabledChannelsInGroup.Count)
						{
							do
							{
								if (enabledChannelsInGroup[num6])
								{
									num5++;
								}
								num6++;
							}
							while (num6 < enabledChannelsInGroup.Count);
						}
						// Adds one OneHandleMultipleQueues handle for the whole group, sized by
						// the enabled count, with 32-bit destination samples whatever the group's
						// own sample size.
						int handle = AddBlocksAndChannels(ChannelBlockTypeNet.OneHandleMultipleQueues, num5, queuesize, threshold, groupSampleSize, SampleDstSizeNet.SampleDstSize32, num, 0);
						m_dict_group_handle.Add(dacqGroupChannelEnumNet, handle);
						// In integer division (n*w*2+1)/2 equals n*w, so the offset grows by n*w.
						// For example, 3 enabled channels of width 2 give (12+1)/2 = 6, moving num
						// from 0 to 6 for the next group.
						num = (num5 * num4 * 2 + 1) / 2 + num;
					}
					num3++;
				}
				SetCommonThreshold(threshold);
			}

			/// <summary>
			/// Same setup with virtualDevice fixed at 0.
			/// </summary>
			public void SetupGroupDacqQueue(int queuesize, int threshold)
			{
				SetupGroupDacqQueue(queuesize, threshold, 0u);
			}

			/// <summary>
			/// Returns Module1.ctl's count for the handle; the ReadFramesDict methods read queue
			/// indices 0 up to this count minus one.
			/// </summary>
			public virtual unsafe int GetNumberOfQueues(int handle)
			{
				int result = Module1.ctl((CBranelorUsbDacq.CChannelBlock*)((byte*)m_parent.m_pDevice + 28), handle);
				GC.KeepAlive(this);
				return result;
			}

			public virtual unsafe void SetCommonThreshold(int threshold)
			{
				Module1.ctk((CBranelorUsbDacq.CChannelBlock*)((byte*)m_parent.m_pDevice + 28), threshold);
				GC.KeepAlive(this);
			}

			/// <summary>
			/// SetupGroupDacqQueue passes the layout's valid-channel count and channel-data
			/// difference here before calling Init.
			/// </summary>
			public virtual unsafe void SetCheckChecksum(uint checksumchannels, uint checksumoffset_from_end)
			{
				Module1.ctj((CBranelorUsbDacq.CChannelBlock*)((byte*)m_parent.m_pDevice + 28), checksumchannels, checksumoffset_from_end);
				GC.KeepAlive(this);
			}

			public virtual unsafe uint GetCheckChecksum()
			{
				uint result = Module1.cti((CBranelorUsbDacq.CChannelBlock*)((byte*)m_parent.m_pDevice + 28));
				GC.KeepAlive(this);
				return result;
			}

			/// <summary>
			/// Counts true entries. An empty list gives 0, and a null list throws
			/// NullReferenceException.
			/// </summary>
			public static int GetNListTrue(List<bool> enabled_channels)
			{
				int num = 0;
				int num2 = 0;
				if (0 < enabled_channels.Count)
				{
					do
					{
						if (enabled_channels[num2])
						{
							num++;
						}
						num2++;
					}
					while (num2 < enabled_channels.Count);
				}
				return num;
			}
		}

		public static int Error_Callback_ErrorQueue_Full;

		public static int Error_Callback_Aquisition_Stopped;

		public static int Error_Callback_Packet_Error;

		public static int Error_Callback_RingQueue_Full;

		public static int Error_Callback_Frames_Lost;

		public static int Error_Callback_Data_lost;

		private ChannelBlockNet _ChannelBlock;

		/// <summary>
		/// Raw native device pointer; ChannelBlockNet treats the bytes 28 into it as the channel
		/// block.
		/// </summary>
		private unsafe CBranelorUsbDacq* m_pDevice;

		private OnChannelData _ChannelDataEvent;

		private OnError _ErrorEvent;

		private OnChannelDataCallback ChannelDataCallbackDelegate;

		private OnErrorCallback ErrorCallbackDelegate;

		/// <summary>
		/// Fixes the extra arguments: reads pass 0u, writes pass 1u and 0u.
		/// </summary>
		public virtual int Samplerate
		{
			get
			{
				return GetSamplerate(0u);
			}
			set
			{
				SetSamplerate(value, 1u, 0u);
			}
		}

		public ChannelBlockNet ChannelBlock
		{
			get
			{
				return _ChannelBlock;
			}
			private set
			{
				_ChannelBlock = value;
			}
		}

		/// <summary>
		/// Each add calls AddEventHandlerInCppClass first, even when handlers are already attached.
		/// Remove only detaches the delegate.
		/// </summary>
		public event OnChannelData ChannelDataEvent
		{
			add
			{
				AddEventHandlerInCppClass();
				_ChannelDataEvent = (OnChannelData)Delegate.Combine(_ChannelDataEvent, value);
				GC.KeepAlive(this);
			}
			remove
			{
				_ChannelDataEvent = (OnChannelData)Delegate.Remove(_ChannelDataEvent, value);
				GC.KeepAlive(this);
			}
		}

		public event OnError ErrorEvent
		{
			add
			{
				AddEventHandlerInCppClass();
				_ErrorEvent = (OnError)Delegate.Combine(_ErrorEvent, value);
				GC.KeepAlive(this);
			}
			remove
			{
				_ErrorEvent = (OnError)Delegate.Remove(_ErrorEvent, value);
				GC.KeepAlive(this);
			}
		}

		/// <summary>
		/// Copies the delegate to a local before the null check, so a concurrent remove cannot null
		/// it between the check and the call.
		/// </summary>
		[SpecialName]
		public void raise_ChannelDataEvent(CBranelorUsbDacqNet dacq, int CbHandle, int numFrames)
		{
			OnChannelData handler = _ChannelDataEvent;
			if (handler != null)
			{
				handler(dacq, CbHandle, numFrames);
			}
			GC.KeepAlive(this);
		}

		[SpecialName]
		public void raise_ErrorEvent(string msg, int action)
		{
			OnError handler = _ErrorEvent;
			if (handler != null)
			{
				handler(msg, action);
			}
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Forwards to ChannelDataEvent with this wrapper as sender, ignoring pThis; numSamples is
		/// handed on as the numFrames argument.
		/// </summary>
		private void ChannelDataCallback(IntPtr pThis, int CbHandle, int numSamples)
		{
			OnChannelData handler = _ChannelDataEvent;
			if (handler != null)
			{
				handler(this, CbHandle, numSamples);
			}
			GC.KeepAlive(this);
		}

		private void ErrorCallback(IntPtr pThis, IntPtr Msg, int action)
		{
			// Converts the native ANSI text; a zero pointer yields a null message.
			string msg = Marshal.PtrToStringAnsi(Msg);
			OnError handler = _ErrorEvent;
			if (handler != null)
			{
				handler(msg, action);
			}
			GC.KeepAlive(this);
		}

		private void ReleaseManagedResources()
		{
		}

		/// <summary>
		/// The try/finally makes base.Dispose(true) run even if ReleaseManagedResources throws; the
		/// finalizer path goes straight to the base.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseManagedResources();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		/// <summary>
		/// Sets the public error codes: Packet_Error 1, RingQueue_Full 3, Frames_Lost 4, Data_lost
		/// 5, ErrorQueue_Full 256 and Aquisition_Stopped 512. The last two are single bits outside
		/// the range of the small codes.
		/// </summary>
		static CBranelorUsbDacqNet()
		{
			Error_Callback_Data_lost = 5;
			Error_Callback_Frames_Lost = 4;
			Error_Callback_RingQueue_Full = 3;
			Error_Callback_Packet_Error = 1;
			Error_Callback_Aquisition_Stopped = 512;
			Error_Callback_ErrorQueue_Full = 256;
		}

		/// <summary>
		/// Each overload wraps its device-specific enum in DigitalSource&lt;T&gt; and forwards to
		/// the generic overload; the compile-time enum type selects the overload.
		/// </summary>
		public void SetDigitalSource(DigitalTargetEnumNet digitaltarget, int NrChannel, MEA2100_256DigitalSourceEnumNet source, int bitnumber_offset)
		{
			SetDigitalSource(digitaltarget, NrChannel, new DigitalSource<MEA2100_256DigitalSourceEnumNet>(source), bitnumber_offset);
		}

		public void SetDigitalSource(DigitalTargetEnumNet digitaltarget, int NrChannel, SCUDigitalSourceEnumNet source, int bitnumber_offset)
		{
			SetDigitalSource(digitaltarget, NrChannel, new DigitalSource<SCUDigitalSourceEnumNet>(source), bitnumber_offset);
		}

		public void SetDigitalSource(DigitalTargetEnumNet digitaltarget, int NrChannel, W2100DigitalSourceEnumNet source, int bitnumber_offset)
		{
			SetDigitalSource(digitaltarget, NrChannel, new DigitalSource<W2100DigitalSourceEnumNet>(source), bitnumber_offset);
		}

		public void SetDigitalSource(DigitalTargetEnumNet digitaltarget, int NrChannel, CMOSMEA5000DigitalSourceEnumNet source, int bitnumber_offset)
		{
			SetDigitalSource(digitaltarget, NrChannel, new DigitalSource<CMOSMEA5000DigitalSourceEnumNet>(source), bitnumber_offset);
		}

		public void SetDigitalSource(DigitalTargetEnumNet digitaltarget, int NrChannel, MultiwellDigitalSourceEnumNet source, int bitnumber_offset)
		{
			SetDigitalSource(digitaltarget, NrChannel, new DigitalSource<MultiwellDigitalSourceEnumNet>(source), bitnumber_offset);
		}

		public void SetDigitalSource(DigitalTargetEnumNet digitaltarget, int NrChannel, MEA2100DigitalSourceEnumNet source, int bitnumber_offset)
		{
			SetDigitalSource(digitaltarget, NrChannel, new DigitalSource<MEA2100DigitalSourceEnumNet>(source), bitnumber_offset);
		}

		/// <summary>
		/// Passes a null DigitalSource&lt;T&gt; as the out argument to the generic overload and
		/// returns its Source. If that overload leaves it null, reading Source throws
		/// NullReferenceException.
		/// </summary>
		public void GetDigitalSource(DigitalTargetEnumNet digitaltarget, int NrChannel, out MEA2100_256DigitalSourceEnumNet source, out int bitnumber_offset)
		{
			DigitalSource<MEA2100_256DigitalSourceEnumNet> digitalSource = null;
			GetDigitalSource(digitaltarget, NrChannel, out digitalSource, out bitnumber_offset);
			source = digitalSource.Source;
			GC.KeepAlive(this);
		}

		public void GetDigitalSource(DigitalTargetEnumNet digitaltarget, int NrChannel, out SCUDigitalSourceEnumNet source, out int bitnumber_offset)
		{
			DigitalSource<SCUDigitalSourceEnumNet> digitalSource = null;
			GetDigitalSource(digitaltarget, NrChannel, out digitalSource, out bitnumber_offset);
			source = digitalSource.Source;
			GC.KeepAlive(this);
		}

		public void GetDigitalSource(DigitalTargetEnumNet digitaltarget, int NrChannel, out W2100DigitalSourceEnumNet source, out int bitnumber_offset)
		{
			DigitalSource<W2100DigitalSourceEnumNet> digitalSource = null;
			GetDigitalSource(digitaltarget, NrChannel, out digitalSource, out bitnumber_offset);
			source = digitalSource.Source;
			GC.KeepAlive(this);
		}

		public void GetDigitalSource(DigitalTargetEnumNet digitaltarget, int NrChannel, out CMOSMEA5000DigitalSourceEnumNet source, out int bitnumber_offset)
		{
			DigitalSource<CMOSMEA5000DigitalSourceEnumNet> digitalSource = null;
			GetDigitalSource(digitaltarget, NrChannel, out digitalSource, out bitnumber_offset);
			source = digitalSource.Source;
			GC.KeepAlive(this);
		}

		public void GetDigitalSource(DigitalTargetEnumNet digitaltarget, int NrChannel, out MultiwellDigitalSourceEnumNet source, out int bitnumber_offset)
		{
			DigitalSource<MultiwellDigitalSourceEnumNet> digitalSource = null;
			GetDigitalSource(digitaltarget, NrChannel, out digitalSource, out bitnumber_offset);
			source = digitalSource.Source;
			GC.KeepAlive(this);
		}

		public void GetDigitalSource(DigitalTargetEnumNet digitaltarget, int NrChannel, out MEA2100DigitalSourceEnumNet source, out int bitnumber_offset)
		{
			DigitalSource<MEA2100DigitalSourceEnumNet> digitalSource = null;
			GetDigitalSource(digitaltarget, NrChannel, out digitalSource, out bitnumber_offset);
			source = digitalSource.Source;
			GC.KeepAlive(this);
		}
	}
}
