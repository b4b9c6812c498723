using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Branelor.Usb
{
	/// <summary>
	/// A native function object, and whether the function object that holds it owns it.
	/// </summary>
	public class CBranelorUsbFunctionPointerContainer
	{
		internal unsafe void* m_pFunction;
		internal bool m_Owner;

		internal unsafe CBranelorUsbFunctionPointerContainer(void* pFunction, [MarshalAs(UnmanagedType.U1)] bool owner)
		{
			m_pFunction = pFunction;
			m_Owner = owner;
		}
	}

	/// <summary>
	/// Base of the function classes: a group of commands on the native device of a CBelneVia.
	/// </summary>
	public class CBranelorUsbFunctionNet : IDisposable
	{
		protected CBelneVia m_Device;
		CBranelorUsbFunctionPointerContainer m_Container;

		public CBranelorUsbFunctionNet(CBelneVia mcsusb, CBranelorUsbFunctionPointerContainer container)
		{
			m_Device = mcsusb;
			m_Container = container;
		}

		~CBranelorUsbFunctionNet()
		{
			Dispose(false);
		}

		/// <summary>
		/// Releases the native function object if this object owns it.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual unsafe void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (m_Container != null && m_Container.m_Owner && m_Container.m_pFunction != null)
				Module1.deleteBranelorUsbFunction(m_Container.m_pFunction);
			m_Container = null;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
