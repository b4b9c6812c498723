using System;
using Branelor.Usb.DataTypes;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Branelor.Usb
{
	public partial class CStg200xDownloadNet : CStg200xDownloadBasicNet
	{
		#region Members
		/// <summary>
		/// Pointer to the c++ class.
		/// </summary>
		private unsafe CStg200xDownload* m_pDevice;

		/// <summary>
		/// The function pointer for the unmanaged callback.
		/// </summary>
		private OnStgPollStatusCallback OnStg200xPollStatusCallbackDelegate;

		/// <summary>
		/// The function pointer for the unmanaged callback.
		/// </summary>
		private OnMwPollStatusCallback OnMwPollStatusCallbackDelegate;

		/// <summary>
		/// Callback when Stg200xPollStatusEvent has received new polldata.
		/// </summary>
		private OnStgPollStatus _Stg200xPollStatusEvent;

		/// <summary>
		/// Callback when MwPollStatusEvent has received new polldata.
		/// </summary>
		private OnMwPollStatus _MwPollStatusEvent;

		#endregion

		#region Constructors
		/// <summary>
		/// Constructor for all subclasses of CStg200xDownloadNet.
		/// </summary>
		/// <param name="pDevice">The pointer to the c++ class.</param>
		/// <param name="pollStatus">The method pointer to the callback for the poll.</param>
		internal CStg200xDownloadNet(CBranelorUsbPointerContainer pDevice, OnStgPollStatus pollStatus)
			: base(pDevice)
		{
			// Initialize the callback pointers.
			OnStg200xPollStatusCallbackDelegate = null;
			// The native callback delegates start as null.
			OnMwPollStatusCallbackDelegate = null;

			// If adding the handler throws, the finally block disposes the base and closes the USB
			// connection, so a failed constructor does not leave it open.
			bool createOk = false;
			try
			{
				// Add callbacks.
				Stg200xPollStatusEvent += pollStatus;

				createOk = true;
			}
			finally
			{
				if (!createOk)
				{
					// Close the object and with this the USB connection.
					base.Dispose(true);
				}
			}
		}

		/// <summary>
		/// Constructor for all subclasses of CStg200xDownloadNet.
		/// </summary>
		/// <param name="pDevice">The pointer to the c++ class.</param>
		internal CStg200xDownloadNet(CBranelorUsbPointerContainer pDevice)
			: base(pDevice)
		{
			// Initialize the callback pointers.
			OnStg200xPollStatusCallbackDelegate = null;
			OnMwPollStatusCallbackDelegate = null;
		}
		#endregion

		#region destructor
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseManaged();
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

		private void ReleaseManaged()
		{
		}
		#endregion

		#region FUNCTIONS_PUBLIC

		/// <summary>
		/// Prepares the stimulus and send it and clear the device.
		/// </summary>
		/// <param name="channel">Logical channel of the device.</param>
		/// <param name="stimulusDataPoints">The stimulus data points.</param>
		/// <param name="destType">The destination of the stimulation.</param>
		public void PrepareAndSendData(uint channel, StimulusDataPointsNet stimulusDataPoints, STG_DestinationEnumNet destType)
		{
			// Clear the device channel and prepare and send stimulus data.
			Stimulus.ClearChannel_PrepareAndSendData(channel, stimulusDataPoints, destType, true);
			// Keeps this object alive until the native stimulus call has returned.
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Prepare the stimulus and send it and clear the device.
		/// </summary>
		/// <param name="channel">Logical channel of the device.</param>
		/// <param name="amplitude">Array of stimulus amplitude in uV.</param>
		/// <param name="duration">Array of stimulus duration in us.</param>
		/// <param name="destType">The destination of the stimulation.</param>
		public void PrepareAndSendData(uint channel, int[] amplitude, ulong[] duration, STG_DestinationEnumNet destType)
		{
			// Clear the device channel and prepare and send stimulus data.
			Stimulus.ClearChannel_PrepareAndSendData(channel, amplitude, duration, destType, true);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Prepares the stimulus and send it and otherwise append all loaded waveform data down loaded.
		/// </summary>
		/// <param name="channel">Logical channel of the device.</param>
		/// <param name="stimulusDataPoints">The stimulus data points.</param>
		/// <param name="destType">The destination of the stimulation.</param>
		public void PrepareAndAppendData(uint channel, StimulusDataPointsNet stimulusDataPoints, STG_DestinationEnumNet destType)
		{
			// Prepare and append stimulus data without clearing the device channel.
			Stimulus.ClearChannel_PrepareAndSendData(channel, stimulusDataPoints, destType, false);
			// Passing false appends to the waveform already on the device instead of clearing the
			// channel.
			GC.KeepAlive(this);
		}

		/// <summary>
		///  Prepare the stimulus and send it and otherwise append all loaded waveform data down loaded.
		/// </summary>
		/// <param name="channel">Logical channel of the device.</param>
		/// <param name="amplitude">Array of stimulus amplitude in uV.</param>
		/// <param name="duration">Array of stimulus duration in us.</param>
		/// <param name="destType">The destination of the stimulation.</param>
		public void PrepareAndAppendData(uint channel, int[] amplitude, ulong[] duration, STG_DestinationEnumNet destType)
		{
			// Prepare and append stimulus data without clearing the device channel.
			Stimulus.ClearChannel_PrepareAndSendData(channel, amplitude, duration, destType, false);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Prepares the stimulus and send it and clear the device.
		/// </summary>
		/// <param name="channel">Logical channel of the device.</param>
		/// <param name="stimulusDataPoints">The stimulus data points.</param>
		/// <param name="destType">The destination of the stimulation.</param>
		/// <param name="doClear">true for performing a device clear (Default = true).
		/// false otherwise.</param>
		public void ClearChannel_PrepareAndSendData(uint channel, StimulusDataPointsNet stimulusDataPoints, STG_DestinationEnumNet destType, [MarshalAs(UnmanagedType.U1)] bool doClear)
		{
			// Clear the device channel and prepare and send stimulus data.
			Stimulus.ClearChannel_PrepareAndSendData(channel, stimulusDataPoints, destType, doClear);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Prepare the stimulus and send it and clear the device.
		/// </summary>
		/// <param name="channel">Logical channel of the device.</param>
		/// <param name="amplitude">Array of stimulus amplitude in uV.</param>
		/// <param name="duration">Array of stimulus duration in us.</param>
		/// <param name="destType">The destination of the stimulation.</param>
		/// <param name="doClear">true for performing a device clear (Default = true).
		/// false otherwise.</param>
		public void ClearChannel_PrepareAndSendData(uint channel, int[] amplitude, ulong[] duration, STG_DestinationEnumNet destType, [MarshalAs(UnmanagedType.U1)] bool doClear)
		{
			// Clear the device channel and prepare and send stimulus data.
			Stimulus.ClearChannel_PrepareAndSendData(channel, amplitude, duration, destType, doClear);
			GC.KeepAlive(this);
		}
		#endregion



		#region EVENTS_NATIVE_CALLBACKS

		#region EVENTS_PUBLIC
		/// <summary>
		/// Callback when new poll result for the STG200x device arrived.
		/// </summary>
		public event OnStgPollStatus Stg200xPollStatusEvent
		{
			add
			{
				// Registers the native callback on every add, including repeat adds.
				AddEventHandlerInCppClass();
				_Stg200xPollStatusEvent = (OnStgPollStatus)Delegate.Combine(
					(Delegate)_Stg200xPollStatusEvent, (Delegate)value);
				GC.KeepAlive(this);
			}
			remove
			{
				// Removing a handler does not unregister the native callback.
				_Stg200xPollStatusEvent = (OnStgPollStatus)Delegate.Remove(
					(Delegate)_Stg200xPollStatusEvent, (Delegate)value);
				GC.KeepAlive(this);
			}
		}
		#endregion

		[SpecialName]
		public void raise_Stg200xPollStatusEvent(uint status, StgStatusNet stgStatusNet, int[] index_list)
		{
			OnStgPollStatus onStgPollStatus = _Stg200xPollStatusEvent;
			if (onStgPollStatus != null)
				onStgPollStatus(status, stgStatusNet, index_list);
			GC.KeepAlive(this);
		}

		#region EVENTS_PUBLIC
		/// <summary>
		/// Callback when new MW poll result arrived.
		/// </summary>
		public event OnMwPollStatus MwPollStatusEvent
		{
			add
			{
				// Shares the same native registration as the STG poll event.
				AddEventHandlerInCppClass();
				_MwPollStatusEvent = (OnMwPollStatus)Delegate.Combine(
					(Delegate)_MwPollStatusEvent, (Delegate)value);
				GC.KeepAlive(this);
			}
			remove
			{
				_MwPollStatusEvent = (OnMwPollStatus)Delegate.Remove(
					(Delegate)_MwPollStatusEvent, (Delegate)value);
				GC.KeepAlive(this);
			}
		}
		#endregion

		[SpecialName]
		public void raise_MwPollStatusEvent(uint CurrentTemperature, uint PlateState, uint SwitchState)
		{
			OnMwPollStatus onMwPollStatus = _MwPollStatusEvent;
			if (onMwPollStatus != null)
				onMwPollStatus(CurrentTemperature, PlateState, SwitchState);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Callback class when any poll result arrived.
		/// </summary>
		/// <param name="pThis">Pointer the BRANELORControl-DAQ-Class.</param>
		/// <param name="status">Last error</param>
		/// <param name="stgstatus">General status of the stimulus.</param>
		/// <param name="number_of_list_entries">Number of stimulus index.</param>
		/// <param name="index_list">List of stimulus pointer.</param>
		private unsafe void Stg200xPollStatusCallback(IntPtr pThis, uint status, IntPtr stgstatus, int number_of_list_entries, IntPtr index_list)
		{
			// Convert unmanaged data to managed data.
			StgStatusNet new_stgStatus = StgStatusNet.FromIntPtr(stgstatus);

			// Copy index_list content to managed memory.
			int* pintIndexList = (int*)index_list.ToPointer();
			// The native list is copied into managed memory because its pointer is only valid
			// during the callback.
			var intIndexArray =  new int[number_of_list_entries];
			// A count of zero or less gives an empty array; a negative count makes the array
			// allocation throw.
			for (int i = 0; i < number_of_list_entries; i++)
			{
				intIndexArray[i] = *(pintIndexList + i);
			}

			// Trigger event OnStgPollStatus to connected managed callbacks.
			var onStgPollStatus = _Stg200xPollStatusEvent;
			if (onStgPollStatus != null)
				onStgPollStatus(status, new_stgStatus, intIndexArray);

			GC.KeepAlive(this);
		}

		/// <summary>
		/// Callback class when any poll result arrived.
		/// </summary>
		/// <param name="pThis">Pointer the BRANELORControl-DAQ-Class.</param>
		/// <param name="CurrentTemp">Current temperature.</param>
		/// <param name="PlateState">Is plate ON/OFF.</param>
		/// <param name="SwitchState">Is switch OFF/READY.</param>
		private void MwPollStatusCallback(IntPtr pThis, uint CurrentTemp, uint PlateState, uint SwitchState)
		{
			// Trigger event OnMwPollStatus to connected managed callbacks.
			var onMwPollStatus = _MwPollStatusEvent;
			if (onMwPollStatus != null)
				onMwPollStatus(CurrentTemp, PlateState, SwitchState);
			GC.KeepAlive(this);
		}
		#endregion
	}
}
