using System;

namespace Branelor.Usb
{
	/// <summary>
	/// One device of a CBranelorUsbListNet. The native entry is wrapped without a copy; two entries
	/// are equal when they name the same device, also across Initialize calls.
	/// </summary>
	public class CBranelorUsbListEntryNet
	{
		unsafe CBranelorUsbListEntry* m_pEntry;

		/// <summary>
		/// Template of ToString, where %S stands for the serial number; null means name and serial
		/// number.
		/// </summary>
		string FormatTemplate;

		internal unsafe CBranelorUsbListEntryNet(CBranelorUsbListEntry* entry)
		{
			m_pEntry = entry;
		}

		internal unsafe CBranelorUsbListEntry* GetUnManagedPointer()
		{
			return m_pEntry;
		}

		public void SetStringFormat(string format)
		{
			this.FormatTemplate = format;
		}

		public unsafe DeviceIdNet DeviceId
		{
			get
			{
				DeviceId id;
				Module1.getBranelorUsbListEntry_DeviceId(m_pEntry, &id);
				GC.KeepAlive(this);
				return new DeviceIdNet(id);
			}
		}

		public unsafe string SerialNumber
		{
			get
			{
				string result = new string(Module1.getBranelorUsbListEntry_SerialNumber(m_pEntry));
				GC.KeepAlive(this);
				return result;
			}
		}

		public override unsafe string ToString()
		{
			if (!String.IsNullOrEmpty(this.FormatTemplate))
				return this.FormatTemplate.Replace("%S", SerialNumber);
			string name = new string(Module1.getBranelorUsbListEntry_DeviceName(m_pEntry));
			GC.KeepAlive(this);
			return name + " " + SerialNumber;
		}

		public override bool Equals(object obj)
		{
			CBranelorUsbListEntryNet other = obj as CBranelorUsbListEntryNet;
			return other != null && other.SerialNumber == SerialNumber && other.DeviceId.IdProduct == DeviceId.IdProduct;
		}

		public override int GetHashCode()
		{
			return SerialNumber.GetHashCode();
		}
	}
}
