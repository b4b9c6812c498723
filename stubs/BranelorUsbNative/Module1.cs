// Stands in for the native USB layer: allocation, the device list, its entries and the device
// object with connect and disconnect, over the simulated bus of SimulatedBus.cs.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading;

namespace Branelor.Usb
{
	internal unsafe partial class Module1
	{
		internal const uint ErrorNotAttached = 0xA0000001u;
		internal const uint ErrorInUse = 0xA0000002u;
		internal const uint ErrorNotConnected = 0xA0000003u;
		internal const uint ErrorNoSuchItem = 0xA0000004u;

		static readonly Dictionary<uint, string> errorTexts = new Dictionary<uint, string>
		{
			{ 0u, "No error." },
			{ ErrorNotAttached, "The device is no longer attached." },
			{ ErrorInUse, "The device is in use by another connection." },
			{ ErrorNotConnected, "No device is connected." },
			{ ErrorNoSuchItem, "The device has no such slot, image or destination." },
		};

		static readonly Dictionary<string, IntPtr> nativeStrings = new Dictionary<string, IntPtr>();

		/// <summary>A native copy of text that lives as long as the process, one per distinct text.</summary>
		internal static char* NativeString(string text)
		{
			lock (nativeStrings)
			{
				IntPtr p;
				if (!nativeStrings.TryGetValue(text, out p))
					nativeStrings.Add(text, p = Marshal.StringToHGlobalUni(text));
				return (char*)p.ToPointer();
			}
		}

		internal static void* @new(uint size)
		{
			byte* p = (byte*)Marshal.AllocHGlobal((int)size).ToPointer();
			for (uint i = 0; i < size; i++)
				p[i] = 0;
			return p;
		}

		internal static void delete(void* p, uint size)
		{
			if (p != null)
				Marshal.FreeHGlobal(new IntPtr(p));
		}

		/// <summary>Destroys a function object (its virtual destructor, then its memory).</summary>
		internal static void deleteBranelorUsbFunction(void* function)
		{
			delete(function, 0u);
		}

		static object Target(IntPtr handle)
		{
			return handle == IntPtr.Zero ? null : GCHandle.FromIntPtr(handle).Target;
		}

		static void Free(ref IntPtr handle)
		{
			if (handle != IntPtr.Zero)
				GCHandle.FromIntPtr(handle).Free();
			handle = IntPtr.Zero;
		}

		#region Device list
		sealed class ListState
		{
			internal List<SimDevice> Entries = new List<SimDevice>();
			internal Func<SimDevice, bool> Filter = d => true;
			internal IntPtr Self, Arrival, Removal;
			internal SynchronizationContext Context;
			internal Timer Watch;
			internal string Text;
			internal bool Alive = true;
		}

		internal static CBranelorUsbList* constructBranelorUsbList(CBranelorUsbList* list)
		{
			list->State = GCHandle.ToIntPtr(GCHandle.Alloc(new ListState { Self = new IntPtr(list) }));
			return list;
		}

		internal static void destructBranelorUsbList(CBranelorUsbList* list)
		{
			var state = (ListState)Target(list->State);
			if (state != null)
			{
				lock (state)
				{
					state.Alive = false;
					if (state.Watch != null)
						state.Watch.Dispose();
				}
			}
			Free(ref list->State);
		}

		/// <summary>Lists the attached devices of the type (BRANELOR_DEVICE_ANY: all).</summary>
		internal static void initializeBranelorUsbList_DeviceType(CBranelorUsbList* list, DeviceEnum type, void* arrival, void* removal)
		{
			var wanted = (DeviceEnumNet)type;
			Initialize(list, d => wanted == DeviceEnumNet.BRANELOR_DEVICE_ANY || d.Type == wanted, arrival, removal);
		}

		/// <summary>Lists the attached devices that match one of the ids; -1 and Any match anything.</summary>
		internal static void initializeBranelorUsbList_DeviceIds(CBranelorUsbList* list, DeviceId* ids, uint count, void* arrival, void* removal)
		{
			var filter = new DeviceId[count];
			for (uint i = 0; i < count; i++)
				filter[i] = ids[i];
			Initialize(list, d => filter.Any(f => Matches(f, d.Id)), arrival, removal);
		}

		static bool Matches(DeviceId filter, DeviceId id)
		{
			return (filter.IdVendor == -1 || filter.IdVendor == id.IdVendor)
				&& (filter.IdProduct == -1 || filter.IdProduct == id.IdProduct)
				&& (filter.BcdDevice == -1 || filter.BcdDevice == id.BcdDevice)
				&& (filter.BusType == -1 || filter.BusType == id.BusType);
		}

		static void Initialize(CBranelorUsbList* list, Func<SimDevice, bool> filter, void* arrival, void* removal)
		{
			var state = (ListState)Target(list->State);
			lock (state)
			{
				state.Filter = filter;
				state.Arrival = new IntPtr(arrival);
				state.Removal = new IntPtr(removal);
				state.Context = SynchronizationContext.Current;
				state.Text = SimulatedBus.ReadText();
				state.Entries = SimulatedBus.Parse(state.Text).Where(filter).ToList();
				if (state.Watch == null)
					state.Watch = new Timer(Watch, state, 250, 250);
			}
		}

		/// <summary>Polls the devices file; a change is handled on the list's initializing context.</summary>
		static void Watch(object o)
		{
			var state = (ListState)o;
			string text = SimulatedBus.ReadText();
			SynchronizationContext context;
			lock (state)
			{
				if (!state.Alive || text == state.Text)
					return;
				state.Text = text;
				context = state.Context ?? new SynchronizationContext();
			}
			context.Post(_ => Rescan(state, text), null);
		}

		static void Rescan(ListState state, string text)
		{
			List<SimDevice> removed, added;
			lock (state)
			{
				if (!state.Alive)
					return;
				var now = SimulatedBus.Parse(text).Where(state.Filter).ToList();
				removed = state.Entries.Except(now).ToList();
				added = now.Except(state.Entries).ToList();
				state.Entries = now;
			}
			foreach (var device in removed)
				Raise(state.Removal, state.Self, device);
			foreach (var device in added)
				Raise(state.Arrival, state.Self, device);
		}

		static void Raise(IntPtr callback, IntPtr list, SimDevice device)
		{
			if (callback != IntPtr.Zero)
				Marshal.GetDelegateForFunctionPointer<OnDeviceArrivalRemovalCallback>(callback)(list, new IntPtr(device.Entry));
		}

		/// <summary>Number of entries.</summary>
		internal static uint getBranelorUsbList_NumberOfDevices(CBranelorUsbList* list)
		{
			var state = (ListState)Target(list->State);
			lock (state)
				return (uint)state.Entries.Count;
		}

		/// <summary>Entry at index.</summary>
		internal static CBranelorUsbListEntry* getBranelorUsbList_Entry(CBranelorUsbList* list, uint index)
		{
			var state = (ListState)Target(list->State);
			lock (state)
				return state.Entries[(int)index].Entry;
		}

		/// <summary>Whether the entry's device is of the type.</summary>
		internal static bool isBranelorUsbListEntry_DeviceTypeOf(CBranelorUsbListEntry* entry, DeviceEnum type)
		{
			var wanted = (DeviceEnumNet)type;
			return wanted == DeviceEnumNet.BRANELOR_DEVICE_ANY || SimDevice.From(entry).Type == wanted;
		}
		#endregion

		#region List entry
		internal static char* getBranelorUsbListEntry_SerialNumber(CBranelorUsbListEntry* entry)
		{
			return NativeString(SimDevice.From(entry).Serial);
		}

		internal static char* getBranelorUsbListEntry_DeviceName(CBranelorUsbListEntry* entry)
		{
			return NativeString(SimDevice.From(entry).Name);
		}

		internal static void getBranelorUsbListEntry_DeviceId(CBranelorUsbListEntry* entry, DeviceId* id)
		{
			*id = SimDevice.From(entry).Id;
		}
		#endregion

		#region Device
		/// <summary>What a device object is bound to.</summary>
		internal sealed class Connection
		{
			internal SimDevice Device;
		}

		internal static CBranelorUsb* constructBranelorUsb(CBranelorUsb* device)
		{
			device->Connection = GCHandle.ToIntPtr(GCHandle.Alloc(new Connection()));
			return device;
		}

		internal static void destructBranelorUsb(CBranelorUsb* device)
		{
			disconnectBranelorUsb(device);
			Free(ref device->Connection);
		}

		/// <summary>Binds the device object to the entry's device: one object at a time, as a USB device is opened.</summary>
		internal static uint connectBranelorUsb(CBranelorUsb* device, CBranelorUsbListEntry* entry, uint lockMask)
		{
			var connection = (Connection)Target(device->Connection);
			var wanted = SimDevice.From(entry);
			if (!SimulatedBus.Attached().Contains(wanted))
				return ErrorNotAttached;
			lock (wanted)
			{
				if (wanted.Owner != null && wanted.Owner != connection)
					return ErrorInUse;
				if (connection.Device != null && connection.Device != wanted)
					disconnectBranelorUsb(device);
				wanted.Owner = connection;
				connection.Device = wanted;
			}
			return 0;
		}

		internal static void disconnectBranelorUsb(CBranelorUsb* device)
		{
			var connection = (Connection)Target(device->Connection);
			var connected = connection == null ? null : connection.Device;
			if (connected == null)
				return;
			lock (connected)
			{
				if (connected.Owner == connection)
					connected.Owner = null;
				connection.Device = null;
			}
		}

		/// <summary>The connected device's entry, or null.</summary>
		internal static CBranelorUsbListEntry* getBranelorUsb_ListEntry(CBranelorUsb* device)
		{
			SimDevice connected = Connected(device);
			return connected == null ? null : connected.Entry;
		}

		/// <summary>The device the object is connected to; null when it is not.</summary>
		internal static SimDevice Connected(CBranelorUsb* device)
		{
			return ((Connection)Target(device->Connection)).Device;
		}

		internal static char* getBranelorUsb_ErrorText(uint code)
		{
			string text;
			if (!errorTexts.TryGetValue(code, out text))
				text = string.Format("Unknown error 0x{0:X8}.", code);
			return NativeString(text);
		}
		#endregion
	}
}
