/*
 * Owns one 28-byte native filter-property block, allocated by Module1.@new and filled by
 * Module1.bew from the constructor arguments, and exposes it read-only. Every getter and ToString
 * read the block directly at fixed byte offsets: 0 corner frequency in mHz, 8 order, 12 band, 16
 * family, 20 type and 24 active flag. Dispose frees the block and nulls the pointer, after which
 * none of the readers may be called.
 */
using System;
using System.Runtime.InteropServices;
namespace Branelor.Usb
{
	public class CFilterPropertyNet : IDisposable
	{
		private uint _CornerFrequency_mHz;

		private uint _Order;

		private FilterBandEnumNet _FilterBand;

		private FilterFamilyEnumNet _FilterFamily;

		private FilterTypeEnumNet _FilterType;

		private bool _FilterActive;

		/// <summary>
		/// Owned by this object and freed only through Dispose(true).
		/// </summary>
		private unsafe CFilterProperty* m_pFilterParameter;

		public unsafe uint CornerFrequencymHz
		{
			get
			{
				uint result = *(uint*)m_pFilterParameter;
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe double CornerFrequency
		{
			get
			{
				// Converts mHz to Hz; for example, 1500 becomes 1.5.
				double result = (double)(*(uint*)m_pFilterParameter) / 1000.0;
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe uint Order
		{
			get
			{
				uint result = *(uint*)((byte*)m_pFilterParameter + 8);
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe FilterBandEnumNet FilterBand
		{
			get
			{
				FilterBandEnumNet result = (FilterBandEnumNet)(*(int*)((byte*)m_pFilterParameter + 12));
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe FilterFamilyEnumNet FilterFamily
		{
			get
			{
				FilterFamilyEnumNet result = (FilterFamilyEnumNet)(*(int*)((byte*)m_pFilterParameter + 16));
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe FilterTypeEnumNet FilterType
		{
			get
			{
				FilterTypeEnumNet result = (FilterTypeEnumNet)(*(int*)((byte*)m_pFilterParameter + 20));
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe bool FilterActive
		{
			[return: MarshalAs(UnmanagedType.U1)]
			get
			{
				// Any non-zero int at offset 24 counts as active.
				bool result = *(int*)((byte*)m_pFilterParameter + 24) != 0;
				GC.KeepAlive(this);
				return result;
			}
		}

		public unsafe CFilterPropertyNet(uint CornerFrequenzymHz, uint Order, FilterBandEnumNet FilterBand, FilterFamilyEnumNet FilterFamily, FilterTypeEnumNet FilterType, [MarshalAs(UnmanagedType.U1)] bool Active)
		{
			// The flag and finally free the raw allocation if bew throws; a null allocation leaves
			// the stored pointer null.
			CFilterProperty* ptr = (CFilterProperty*)Module1.@new(28u);
			bool flag = false;
			CFilterProperty* pFilterParameter;
			try
			{
				if (ptr != null)
				{
					// The native block stores the active flag as an int, 1 or 0.
					int active = Active ? 1 : 0;
					pFilterParameter = Module1.bew(ptr, CornerFrequenzymHz, Order, (FilterBandEnum)FilterBand, (FilterFamilyEnum)FilterFamily, (FilterTypeEnum)FilterType, active);
					flag = true;
				}
				else
				{
					pFilterParameter = null;
					flag = true;
				}
			}
			finally
			{
				if (!flag)
				{
					Module1.delete(ptr, 28u);
				}
			}
			m_pFilterParameter = pFilterParameter;
		}

		private unsafe void DeleteFilterProperty()
		{
			// Nulls the pointer after freeing so the wrapper holds no dangling address.
			Module1.delete(m_pFilterParameter, 28u);
			m_pFilterParameter = null;
			GC.KeepAlive(this);
		}

		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				DeleteFilterProperty();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}

		public override unsafe string ToString()
		{
			// Builds type, family, band, order, frequency in Hz to one decimal, then Active or
			// Inactive. For example, an active filter of order 2 at 1500 mHz ends in "Order 2 1.5
			// Hz Active".
			string text = (*(int*)((byte*)m_pFilterParameter + 24) != 0) ? "Active" : "Inactive";
			GC.KeepAlive(this);
			double num = (double)(*(uint*)m_pFilterParameter) / 1000.0;
			GC.KeepAlive(this);
			uint num2 = *(uint*)((byte*)m_pFilterParameter + 8);
			GC.KeepAlive(this);
			FilterBandEnumNet filterBandEnumNet = (FilterBandEnumNet)(*(int*)((byte*)m_pFilterParameter + 12));
			GC.KeepAlive(this);
			FilterFamilyEnumNet filterFamilyEnumNet = (FilterFamilyEnumNet)(*(int*)((byte*)m_pFilterParameter + 16));
			GC.KeepAlive(this);
			FilterTypeEnumNet filterTypeEnumNet = (FilterTypeEnumNet)(*(int*)((byte*)m_pFilterParameter + 20));
			GC.KeepAlive(this);
			string text2 = num.ToString("0.0");
			string text3 = num2.ToString();
			string result = filterTypeEnumNet.ToString() + " " + filterFamilyEnumNet.ToString() + " " + filterBandEnumNet.ToString() + " Order " + text3 + " " + text2 + " Hz " + text;
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Lends the block still owned by this wrapper; callers must not free it or use it after
		/// Dispose.
		/// </summary>
		internal unsafe CFilterProperty* GetUnManagedPointer()
		{
			return m_pFilterParameter;
		}
	}
}
