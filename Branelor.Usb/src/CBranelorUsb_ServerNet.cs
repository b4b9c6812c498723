/*
 * Wraps one native server object. The constructor allocates a 12-byte block, hands it to
 * Module1.bvn and keeps the returned pointer in m_pServer. Dispose passes that pointer to
 * Module1.bvo and then frees the same 12 bytes.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;
using Branelor.Usb;

namespace Branelor.Usb
{
	public class CBranelorUsb_ServerNet : IDisposable
	{
		internal unsafe CBranelorUsb_Server* m_pServer;
		public unsafe CBranelorUsb_ServerNet()
		{
			CBranelorUsb_Server* memory = (CBranelorUsb_Server*)Module1.@new(12u);
			bool constructed = false;
			CBranelorUsb_Server* server;
			try
			{
				if (memory != null)
				{
					server = Module1.bvn(memory);
					constructed = true;
				}
				else
				{
					server = null;
					constructed = true;
				}
			}
			finally
			{
				// Only an exception thrown from Module1.bvn leaves constructed false, so the block
				// is freed here while the exception still propagates.
				if (!constructed)
					Module1.delete(memory, 12u);
			}
			m_pServer = server;
		}
		#region Dispose
		/// <summary>
		/// Standard dispose function required for the IDisposable interface.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
				ReleaseUnmanaged();
			else
				ReleaseUnmanaged();
		}
		/// <summary>
		/// Standard dispose function required for the IDisposable interface.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
			GC.KeepAlive(this);
		}
		void ReleaseManaged()
		{
			ReleaseUnmanaged();
		}
		unsafe void ReleaseUnmanaged()
		{
			CBranelorUsb_Server* server = m_pServer;
			if (server != null)
			{
				Module1.bvo(server);
				// Frees with the same 12-byte size that was used for the allocation.
				Module1.delete(server, 12u);
			}
			// Clearing the pointer makes a second Dispose a no-op, because the null check then
			// skips both native calls.
			m_pServer = null;
		}
		#endregion
	}
}
