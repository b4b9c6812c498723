// Stands in for the native USB layer: the native types that Branelor.Usb names. Each is an
// unmanaged struct; the objects of the simulated bus behind them are reached through a GCHandle.
using System;

namespace Branelor.Usb
{
	/// <summary>Native device type, numbered as DeviceEnumNet.</summary>
	internal enum DeviceEnum : int { }

	/// <summary>Native firmware destination, numbered as CFirmwareDestinationNet.</summary>
	internal enum CFirmwareDestination : int { }

	/// <summary>Vendor id, product id, bcdDevice and bus type of a device or of a list filter.</summary>
	internal struct DeviceId
	{
		internal int IdVendor;
		internal int IdProduct;
		internal int BcdDevice;
		internal int BusType;
	}

	/// <summary>A device list: a handle to its ListState.</summary>
	internal struct CBranelorUsbList
	{
		internal IntPtr State;
	}

	/// <summary>One attached device in a list: a handle to its SimDevice.</summary>
	internal struct CBranelorUsbListEntry
	{
		internal IntPtr Device;
	}

	/// <summary>A device object: a handle to its Connection.</summary>
	internal struct CBranelorUsb
	{
		internal IntPtr Connection;
	}
}
