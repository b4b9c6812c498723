using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using Branelor.Usb;

namespace Branelor.Usb
{
	public partial class CBranelorUsbListNet : IDisposable
	{
		/// <summary>
		/// Unmanaged list this wrapper calls into; every public member passes it to Module1 and
		/// then calls GC.KeepAlive so the object stays reachable until the native call returns.
		/// </summary>
		unsafe CBranelorUsbList* m_pBranelorUsbList;
		unsafe DeviceId* m_DeviceIds;
		
		/// <summary>
		/// Size of the native list object.
		/// </summary>
		const uint ListSize = 8u;
		/// <summary>
		/// Bytes of the id array m_DeviceIds points to.
		/// </summary>
		uint m_DeviceIdsSize;

		/// <summary>
		/// Creates the native list; it holds no device until Initialize.
		/// </summary>
		public unsafe CBranelorUsbListNet()
		{
			CBranelorUsbList* memory = (CBranelorUsbList*)Module1.@new(ListSize);
			bool constructed = false;
			CBranelorUsbList* list;
			try
			{
				if (memory != null)
				{
					list = Module1.constructBranelorUsbList(memory);
					constructed = true;
				}
				else
				{
					list = null;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
					Module1.delete(memory, ListSize);
			}
			m_pBranelorUsbList = list;
		}

		/// <summary>
		/// Creates the native list and subscribes the two handlers to DeviceArrival and
		/// DeviceRemoval.
		/// </summary>
		public CBranelorUsbListNet(OnDeviceArrivalRemoval arrival, OnDeviceArrivalRemoval removal) : this()
		{
			DeviceArrival += arrival;
			DeviceRemoval += removal;
		}

		~CBranelorUsbListNet()
		{
			Dispose(false);
		}

		#region Events
        
        /// <summary>
        /// Raised when a USB device is connected.
        /// </summary>
		public event OnDeviceArrivalRemoval DeviceArrival;
        
        /// <summary>
        /// Raised when a USB device is removed.
        /// </summary>
		public event OnDeviceArrivalRemoval DeviceRemoval;
		#endregion
		#region Delegates for the unmanaged callbacks
		/// <summary>
		/// Held in a field so the managed delegate stays reachable while native code may still call
		/// back through it; a delegate that gets collected would leave the callback pointing at
		/// freed memory.
		/// </summary>
		Delegate DeviceArrivalCallbackDelegate;
		/// <summary>
		/// Invoked from native code on arrival. The native entry pointer is wrapped without a copy,
		/// so the wrapper is only valid as long as the native entry is.
		/// </summary>
		unsafe void DeviceArrivalCallback(IntPtr pThis, IntPtr entry)
		{
            // Construct the CBranelorUsbListEntryNet for the managed event.
            CBranelorUsbListEntryNet entryNet = new CBranelorUsbListEntryNet((CBranelorUsbListEntry*)entry.ToPointer());
            // Raise the event
            if (DeviceArrival != null)
                DeviceArrival(entryNet);
		}
		Delegate DeviceRemovalCallbackDelegate;
		/// <summary>
		/// Removal counterpart of DeviceArrivalCallback, with the same wrapping and the same null
		/// check.
		/// </summary>
		unsafe void DeviceRemovalCallback(IntPtr pThis, IntPtr entry)
		{
            // Construct the CBranelorUsbListEntryNet for the managed event.
            CBranelorUsbListEntryNet entryNet = new CBranelorUsbListEntryNet((CBranelorUsbListEntry*)entry.ToPointer());
            // Raise the event
            if (DeviceRemoval != null)
                DeviceRemoval(entryNet);
		}
		#endregion
		#region Controlling the convert and format behavior.
		/// <summary>
		/// Null or empty means no template: entries returned by GetUsbListEntry and
		/// GetUsbListEntries keep their own formatting.
		/// </summary>
		string FormatTemplate;
		/// <summary>
		/// Affects only entries created after this call; entries already returned are left
		/// unchanged.
		/// </summary>
		public void SetStringFormat(string format)
		{
			this.FormatTemplate = format;
		}
		#endregion
        #region Initialize
        /// <summary>
        /// Fills the list with the attached devices of the given type; BRANELOR_DEVICE_ANY lists
        /// all.
        /// </summary>
		public unsafe void Initialize(DeviceEnumNet BranelorUsbDevice)
		{
			KeepCallbacks();
			Module1.initializeBranelorUsbList_DeviceType(m_pBranelorUsbList, (DeviceEnum)BranelorUsbDevice,
				Marshal.GetFunctionPointerForDelegate(DeviceArrivalCallbackDelegate).ToPointer(),
				Marshal.GetFunctionPointerForDelegate(DeviceRemovalCallbackDelegate).ToPointer());
			GC.KeepAlive(this);
		}

        /// <summary>
        /// Fills the list with the attached devices that match one of the ids.
        /// </summary>
		public unsafe void Initialize(DeviceIdNet[] DeviceIds)
		{
			KeepCallbacks();
			Module1.delete(m_DeviceIds, m_DeviceIdsSize);
			m_DeviceIdsSize = (uint)(DeviceIds.Length * sizeof(DeviceId));
			m_DeviceIds = (DeviceId*)Module1.@new(m_DeviceIdsSize);
			for (int i = 0; i < DeviceIds.Length; i++)
				m_DeviceIds[i] = DeviceIds[i].m_DeviceId;
			Module1.initializeBranelorUsbList_DeviceIds(m_pBranelorUsbList, m_DeviceIds, (uint)DeviceIds.Length,
				Marshal.GetFunctionPointerForDelegate(DeviceArrivalCallbackDelegate).ToPointer(),
				Marshal.GetFunctionPointerForDelegate(DeviceRemovalCallbackDelegate).ToPointer());
			GC.KeepAlive(this);
		}

		void KeepCallbacks()
		{
			if (DeviceArrivalCallbackDelegate == null)
			{
				DeviceArrivalCallbackDelegate = new OnDeviceArrivalRemovalCallback(DeviceArrivalCallback);
				DeviceRemovalCallbackDelegate = new OnDeviceArrivalRemovalCallback(DeviceRemovalCallback);
			}
		}
        #endregion
        #region Public functions.
        /// <summary>
        /// Get the amount of devices in the CBranelorUsbList object.
        /// </summary>
        /// <returns>Number of entries in the CBranelorUsbList object.</returns>
		public unsafe uint GetNumberOfDevices()
		{
            // Reads the live native count, so the value can change between calls when devices are
            // plugged in or removed.
            uint result = Module1.getBranelorUsbList_NumberOfDevices(m_pBranelorUsbList);
			GC.KeepAlive(this);
            return result;
		}

		public unsafe uint Count
		{
			get
			{
                uint result = Module1.getBranelorUsbList_NumberOfDevices(m_pBranelorUsbList);
				GC.KeepAlive(this);
                return result;
			}
		}
        /// <summary>
        /// Get a list entry by its index.
        /// </summary>
        /// <param name="index">Index of list entry.</param>
        /// <returns>CBranelorUsbListEntryNet object.</returns>
		public unsafe CBranelorUsbListEntryNet GetUsbListEntry(uint index)
		{
            // The index is passed through without checking; the valid range is 0 to Count - 1,
            // taken at the same moment.
            CBranelorUsbListEntryNet result = new CBranelorUsbListEntryNet(Module1.getBranelorUsbList_Entry(m_pBranelorUsbList, index));
			if (!String.IsNullOrEmpty(this.FormatTemplate))
				result.SetStringFormat(this.FormatTemplate);
			GC.KeepAlive(this);
			return result;
		}

        /// <summary>
        /// Get an array with all the CBranelorUsbListEntryNet objects in it.
        /// </summary>
        /// <returns>Array of CBranelorUsbListEntryNet objects.</returns>
		public unsafe CBranelorUsbListEntryNet[] GetUsbListEntries()
		{
            // The count is taken once, so a device arriving while the entries are read does not
            // run the index past the array.
            uint count = Module1.getBranelorUsbList_NumberOfDevices(m_pBranelorUsbList);
			GC.KeepAlive(this);
			CBranelorUsbListEntryNet[] entries = new CBranelorUsbListEntryNet[count];
			for (uint i = 0; i < count; ++i) {
				entries[i] = new CBranelorUsbListEntryNet(Module1.getBranelorUsbList_Entry(m_pBranelorUsbList, i));
				if (!String.IsNullOrEmpty(this.FormatTemplate))
					entries[i].SetStringFormat(this.FormatTemplate);
			}
			GC.KeepAlive(this);
			return entries;
		}
        [return: MarshalAs(UnmanagedType.U1)]
        /// <summary>
        /// Inquires if the list entry is the type of device.
        /// </summary>
        /// <param name="entry">List entry.</param>
        /// <param name="BranelorUsbDevice">Device type.</param>
        /// <returns>True when list entry is of the device type.</returns>
		public unsafe bool IsDeviceTypeOf(CBranelorUsbListEntryNet entry, DeviceEnumNet BranelorUsbDevice)
		{
            // Takes the native pointer from the entry, so the entry must not be null.
            bool result = Module1.isBranelorUsbListEntry_DeviceTypeOf(entry.GetUnManagedPointer(), (DeviceEnum)BranelorUsbDevice);
			GC.KeepAlive(this);
            return result;
		}
        #endregion
		#region Dispose
		/// <summary>
		/// Standard dispose function required for the IDisposable interface.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// disposing is true from Dispose() and false from a finalizer; both paths end in
			// ReleaseNative().
			if (disposing)
				ReleaseManaged();
			else
				ReleaseNative();
		}
		/// <summary>
		/// Standard dispose function required for the IDisposable interface.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			// Finalization is suppressed only after native release has finished, so a throw in
			// Dispose(true) still leaves the finalizer as a fallback.
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
		void ReleaseManaged()
		{
			ReleaseNative();
		}
		/// <summary>
		/// Releases the native list, which stops its watching, and the id array.
		/// </summary>
		unsafe void ReleaseNative()
		{
			if (m_pBranelorUsbList != null)
			{
				Module1.destructBranelorUsbList(m_pBranelorUsbList);
				Module1.delete(m_pBranelorUsbList, ListSize);
				m_pBranelorUsbList = null;
			}
			Module1.delete(m_DeviceIds, m_DeviceIdsSize);
			m_DeviceIds = null;
		}
		#endregion
	}
}
