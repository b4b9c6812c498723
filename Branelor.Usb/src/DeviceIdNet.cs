using System;

namespace Branelor.Usb
{
	/// <summary>
	/// Vendor id, product id, bcdDevice and bus of a device. In a list's id filter, bcdDevice -1
	/// and the enums' Any values match anything.
	/// </summary>
	public class DeviceIdNet
	{
		internal DeviceId m_DeviceId;

		public DeviceIdNet(VendorIdEnumNet IdVendor, ProductIdEnumNet IdProduct, int BcdDevice, BranelorBusTypeEnumNet BusType)
		{
			m_DeviceId.IdVendor = (int)IdVendor;
			m_DeviceId.IdProduct = (int)IdProduct;
			m_DeviceId.BcdDevice = BcdDevice;
			m_DeviceId.BusType = (int)BusType;
		}

		internal DeviceIdNet(DeviceId deviceId)
		{
			m_DeviceId = deviceId;
		}

		/// <summary>
		/// The USB product id, e.g. 50185 (0xC409).
		/// </summary>
		public int IdProduct
		{
			get
			{
				return m_DeviceId.IdProduct;
			}
		}
	}
}
