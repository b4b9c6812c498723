// Stands in for the native USB layer: the factory functions of an interface board (headstage
// slots, multiboot images, firmware update, destinations and coldstart) on a simulated device.
// Keys of its section, slots counted from 0:
//   HeadstageSlots (default 2), Headstage<n> (a HeadstageIdEnumNet value, default 0 = none),
//   Headstage<n>Active (0 or 1, default 0), ImageSlots (default 3), Image<n> (an image id; empty:
//   an empty slot), SelectedImage (default 0), Destinations (CFirmwareDestinationNet values,
//   comma-separated, default 0,1,2).
// What is written (the selected image, a firmware update, a coldstart) is kept for the process.
using System;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;

namespace Branelor.Usb
{
	/// <summary>A factory: the device object it works on.</summary>
	internal unsafe struct CBranelorUsbFactory
	{
		internal CBranelorUsb* Device;
	}

	internal unsafe partial class Module1
	{
		internal static CBranelorUsbFactory* constructBranelorUsbFactory(CBranelorUsbFactory* factory, CBranelorUsb* device)
		{
			factory->Device = device;
			return factory;
		}

		/// <summary>The connected device if it has the slot counted by countKey.</summary>
		static uint Slot(CBranelorUsbFactory* factory, string countKey, int byDefault, uint slot, out SimDevice device)
		{
			device = Connected(factory->Device);
			if (device == null)
				return ErrorNotConnected;
			return slot < device.GetInt(countKey, byDefault) ? 0u : ErrorNoSuchItem;
		}

		internal static uint getBranelorUsbFactory_HeadstageActive(CBranelorUsbFactory* factory, uint slot, bool* active)
		{
			SimDevice device;
			uint error = Slot(factory, "HeadstageSlots", 2, slot, out device);
			if (error == 0)
				*active = device.GetInt("Headstage" + slot + "Active", 0) != 0;
			return error;
		}

		internal static uint getBranelorUsbFactory_HeadstageId(CBranelorUsbFactory* factory, uint slot, int* id)
		{
			SimDevice device;
			uint error = Slot(factory, "HeadstageSlots", 2, slot, out device);
			if (error == 0)
				*id = device.GetInt("Headstage" + slot, 0);
			return error;
		}

		/// <summary>Reads the slot from the devices file again.</summary>
		internal static uint rescanBranelorUsbFactory_Headstage(CBranelorUsbFactory* factory, uint slot)
		{
			SimDevice device;
			uint error = Slot(factory, "HeadstageSlots", 2, slot, out device);
			if (error == 0)
			{
				device.Reread("Headstage" + slot);
				device.Reread("Headstage" + slot + "Active");
			}
			return error;
		}

		internal static uint getBranelorUsbFactory_MultibootImageId(CBranelorUsbFactory* factory, uint index, char** id)
		{
			SimDevice device;
			uint error = Slot(factory, "ImageSlots", 3, index, out device);
			if (error == 0)
				*id = NativeString(device.Get("Image" + index) ?? "");
			return error;
		}

		internal static uint getBranelorUsbFactory_MultibootSelectedImage(CBranelorUsbFactory* factory, uint* index)
		{
			SimDevice device;
			uint error = Slot(factory, "ImageSlots", 3, 0, out device);
			if (error == 0)
				*index = (uint)device.GetInt("SelectedImage", 0);
			return error;
		}

		internal static uint setBranelorUsbFactory_MultibootSelectedImage(CBranelorUsbFactory* factory, uint index)
		{
			SimDevice device;
			uint error = Slot(factory, "ImageSlots", 3, index, out device);
			if (error == 0)
				device.Set("SelectedImage", index);
			return error;
		}

		static int[] Destinations(SimDevice device)
		{
			return (device.Get("Destinations") ?? "0,1,2").Split(',').Select(d => SimulatedBus.ParseInt(d.Trim(), -1)).ToArray();
		}

		/// <summary>Number of firmware destinations; 0 when not connected.</summary>
		internal static uint getBranelorUsbFactory_NumDestinations(CBranelorUsbFactory* factory)
		{
			SimDevice device = Connected(factory->Device);
			return device == null ? 0u : (uint)Destinations(device).Length;
		}

		/// <summary>Destination at index; -1 past the end or when not connected.</summary>
		internal static CFirmwareDestination getBranelorUsbFactory_Destination(CBranelorUsbFactory* factory, uint index)
		{
			SimDevice device = Connected(factory->Device);
			int[] destinations = device == null ? new int[0] : Destinations(device);
			return (CFirmwareDestination)(index < destinations.Length ? destinations[index] : -1);
		}

		/// <summary>Restarts the destination; the device counts its coldstarts in Coldstarts.</summary>
		internal static uint coldstartBranelorUsbFactory_Destination(CBranelorUsbFactory* factory, CFirmwareDestination dest)
		{
			SimDevice device = Connected(factory->Device);
			if (device == null)
				return ErrorNotConnected;
			if (!Destinations(device).Contains((int)dest))
				return ErrorNoSuchItem;
			device.Set("Coldstarts", device.GetInt("Coldstarts", 0) + 1);
			return 0;
		}

		/// <summary>
		/// Reads the file (false when it cannot) and records it as Firmware&lt;dest&gt; on the entry's
		/// device, reporting status and progress 0..100 through the callbacks that are given.
		/// </summary>
		internal static bool updateBranelorUsbFactory_Firmware(CBranelorUsbFactory* factory, char* file, CBranelorUsbListEntry* entry, CFirmwareDestination dest, void* status, void* progress, bool skipWait, uint lockMask)
		{
			var report = status == null ? null : Marshal.GetDelegateForFunctionPointer<OnUpdateFirmwareStatusChangeCallback>(new IntPtr(status));
			var advance = progress == null ? null : Marshal.GetDelegateForFunctionPointer<OnUpdateFirmwareProgressCallback>(new IntPtr(progress));
			Action<string> say = text =>
			{
				if (report == null)
					return;
				IntPtr ansi = Marshal.StringToHGlobalAnsi(text);
				report(new IntPtr(factory), ansi);
				Marshal.FreeHGlobal(ansi);
			};
			string name = new string(file);
			byte[] image;
			try
			{
				image = File.ReadAllBytes(name);
			}
			catch (Exception e)
			{
				say("Cannot read " + name + ": " + e.Message);
				return false;
			}
			if (Connected(factory->Device) != SimDevice.From(entry) && connectBranelorUsb(factory->Device, entry, lockMask) != 0)
			{
				say("Cannot connect to the device.");
				return false;
			}
			say("Writing " + image.Length + " bytes to destination " + (int)dest + ".");
			for (int percent = 0; percent <= 100; percent += 10)
				if (advance != null)
					advance(new IntPtr(factory), percent);
			SimDevice.From(entry).Set("Firmware" + (int)dest, Path.GetFileNameWithoutExtension(name));
			say("Done.");
			return true;
		}
	}
}
