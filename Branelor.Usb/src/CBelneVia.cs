using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Branelor.Usb
{
	/// <summary>
	/// Base of every device class: owns the native device object, which Connect binds to one
	/// device of a list.
	/// </summary>
	public class CBelneVia : IDisposable
	{
		/// <summary>
		/// Size of the native device object.
		/// </summary>
		const uint DeviceSize = 8u;

		internal unsafe CBranelorUsb* m_pDevice;

		public unsafe CBelneVia()
		{
			CBranelorUsb* memory = (CBranelorUsb*)Module1.@new(DeviceSize);
			bool constructed = false;
			CBranelorUsb* device;
			try
			{
				if (memory != null)
				{
					device = Module1.constructBranelorUsb(memory);
					constructed = true;
				}
				else
				{
					device = null;
					constructed = true;
				}
			}
			finally
			{
				if (!constructed)
					Module1.delete(memory, DeviceSize);
			}
			m_pDevice = device;
		}

		~CBelneVia()
		{
			Dispose(false);
		}

		/// <summary>
		/// Opens the entry's device. Returns 0 or a native error code (see GetErrorText).
		/// </summary>
		public uint Connect(CBranelorUsbListEntryNet entry)
		{
			return Connect(entry, uint.MaxValue);
		}

		public unsafe uint Connect(CBranelorUsbListEntryNet entry, uint LockMask)
		{
			uint result = Module1.connectBranelorUsb(m_pDevice, entry.GetUnManagedPointer(), LockMask);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe void Disconnect()
		{
			Module1.disconnectBranelorUsb(m_pDevice);
			GC.KeepAlive(this);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool IsConnected()
		{
			bool result = Module1.getBranelorUsb_ListEntry(m_pDevice) != null;
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Serial number of the connected device; empty when not connected.
		/// </summary>
		public unsafe string SerialNumber
		{
			get
			{
				CBranelorUsbListEntry* entry = Module1.getBranelorUsb_ListEntry(m_pDevice);
				GC.KeepAlive(this);
				return entry == null ? string.Empty : new CBranelorUsbListEntryNet(entry).SerialNumber;
			}
		}

		/// <summary>
		/// Id of the connected device; throws CUsbExceptionNet when not connected.
		/// </summary>
		public unsafe DeviceIdNet GetDeviceId()
		{
			CBranelorUsbListEntry* entry = Module1.getBranelorUsb_ListEntry(m_pDevice);
			GC.KeepAlive(this);
			if (entry == null)
				throw new CUsbExceptionNet(Module1.ErrorNotConnected);
			return new CBranelorUsbListEntryNet(entry).DeviceId;
		}

		public static unsafe string GetErrorText(uint code)
		{
			return new string(Module1.getBranelorUsb_ErrorText(code));
		}

		internal static void ThrowCUsbExceptionNetOnError(uint error)
		{
			if (error != 0)
				throw new CUsbExceptionNet(error);
		}

		/// <summary>
		/// Both paths disconnect and release the native device object once.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			CBranelorUsb* device = m_pDevice;
			if (device != null)
			{
				Module1.destructBranelorUsb(device);
				Module1.delete(device, DeviceSize);
			}
			m_pDevice = null;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
	}
}
