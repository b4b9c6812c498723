// Stands in for the native USB layer: the simulated USB bus. The attached devices are the sections
// of the INI file named by BRANELOR_USB_DEVICES; a device keeps what programs wrote to it for the
// life of the process.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Runtime.InteropServices;

namespace Branelor.Usb
{
	/// <summary>
	/// One simulated device. Keys of its section: SerialNumber (default: the section name), Name
	/// (default: the section name), VendorId (default 0x1E26), ProductId, BcdDevice (default 0), Bus
	/// (default 1, USB) and Type (a DeviceEnumNet name or number, default BRANELOR_DEVICE_USB); the
	/// rest is the device's own state, read by the native functions that use it.
	/// </summary>
	internal sealed class SimDevice
	{
		internal Dictionary<string, string> FileValues = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		internal readonly Dictionary<string, string> Written = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		internal readonly string Serial;
		internal object Owner;
		internal unsafe CBranelorUsbListEntry* Entry;

		internal unsafe SimDevice(string serial)
		{
			Serial = serial;
			Entry = (CBranelorUsbListEntry*)Module1.@new((uint)sizeof(CBranelorUsbListEntry));
			Entry->Device = GCHandle.ToIntPtr(GCHandle.Alloc(this));
		}

		/// <summary>A written value, else the file's, else null.</summary>
		internal string Get(string key)
		{
			string value;
			lock (this)
			{
				if (Written.TryGetValue(key, out value) || FileValues.TryGetValue(key, out value))
					return value;
			}
			return null;
		}

		internal int GetInt(string key, int byDefault)
		{
			return SimulatedBus.ParseInt(Get(key), byDefault);
		}

		internal void Set(string key, object value)
		{
			lock (this)
				Written[key] = Convert.ToString(value, CultureInfo.InvariantCulture);
		}

		/// <summary>Forgets a written value, so that the file's value counts again.</summary>
		internal void Reread(string key)
		{
			SimulatedBus.Attached();
			lock (this)
				Written.Remove(key);
		}

		internal string Name { get { return Get("Name") ?? Serial; } }

		internal DeviceId Id
		{
			get
			{
				DeviceId id;
				id.IdVendor = GetInt("VendorId", 0x1E26);
				id.IdProduct = GetInt("ProductId", 0);
				id.BcdDevice = GetInt("BcdDevice", 0);
				id.BusType = GetInt("Bus", 1);
				return id;
			}
		}

		internal DeviceEnumNet Type
		{
			get
			{
				DeviceEnumNet type;
				return Enum.TryParse(Get("Type"), true, out type) ? type : DeviceEnumNet.BRANELOR_DEVICE_USB;
			}
		}

		internal static unsafe SimDevice From(CBranelorUsbListEntry* entry)
		{
			return (SimDevice)GCHandle.FromIntPtr(entry->Device).Target;
		}
	}

	internal static class SimulatedBus
	{
		static readonly Dictionary<string, SimDevice> known = new Dictionary<string, SimDevice>();

		internal static string FileName
		{
			get { return Environment.GetEnvironmentVariable("BRANELOR_USB_DEVICES"); }
		}

		/// <summary>The devices file's text, or "" when there is none.</summary>
		internal static string ReadText()
		{
			try
			{
				return string.IsNullOrEmpty(FileName) ? "" : File.ReadAllText(FileName);
			}
			catch (IOException)
			{
				return "";
			}
			catch (UnauthorizedAccessException)
			{
				return "";
			}
		}

		/// <summary>Reads the devices file again and returns the attached devices in its order.</summary>
		internal static List<SimDevice> Attached()
		{
			return Parse(ReadText());
		}

		internal static List<SimDevice> Parse(string text)
		{
			var sections = new List<KeyValuePair<string, Dictionary<string, string>>>();
			Dictionary<string, string> current = null;
			foreach (string raw in text.Split('\n'))
			{
				string line = raw.Trim();
				if (line.Length == 0 || line[0] == ';' || line[0] == '#')
					continue;
				if (line[0] == '[' && line.EndsWith("]"))
				{
					current = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
					sections.Add(new KeyValuePair<string, Dictionary<string, string>>(line.Substring(1, line.Length - 2).Trim(), current));
					continue;
				}
				int eq = line.IndexOf('=');
				if (current != null && eq > 0)
					current[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
			}
			var attached = new List<SimDevice>();
			lock (known)
			{
				foreach (var section in sections)
				{
					string serial;
					if (!section.Value.TryGetValue("SerialNumber", out serial))
						serial = section.Key;
					SimDevice device;
					if (!known.TryGetValue(serial, out device))
						known.Add(serial, device = new SimDevice(serial));
					lock (device)
						device.FileValues = section.Value;
					attached.Add(device);
				}
			}
			return attached;
		}

		/// <summary>Decimal or 0x-prefixed hexadecimal; byDefault for anything else.</summary>
		internal static int ParseInt(string text, int byDefault)
		{
			int value;
			if (string.IsNullOrEmpty(text))
				return byDefault;
			if (text.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
				return int.TryParse(text.Substring(2), NumberStyles.HexNumber, CultureInfo.InvariantCulture, out value) ? value : byDefault;
			return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : byDefault;
		}
	}
}
