/*
 * Adds a motor-control sub-object to the CBelneVia base. The constructor builds it from this
 * device, and the BranelorBus_MotorControl property returns it.
 */
using Branelor.Usb;
using System.Runtime.InteropServices;
using System.Runtime.ExceptionServices;

namespace Branelor.Usb
{
	public class CPeristalticPumpDeviceNet : CBelneVia
	{
		CBranelorBus_MotorControlNet m_pBranelorBus_MotorControlNet;
		public CPeristalticPumpDeviceNet()
		{
			bool constructed = false;
			try
			{
				m_pBranelorBus_MotorControlNet = new CBranelorBus_MotorControlNet(this);
				constructed = true;
			}
			finally
			{
				// If building the motor-control object throws, Dispose(true) runs the base cleanup
				// before the exception leaves the constructor, because the caller never gets a
				// reference to dispose.
				if (!constructed)
					this.Dispose(true);
			}
		}
		void ReleaseManaged()
		{
		}
        /// <summary>
        /// Gets the BranelorBus_MotorControl object.
        /// </summary>
		public CBranelorBus_MotorControlNet BranelorBus_MotorControl
		{
			get
			{
				return m_pBranelorBus_MotorControlNet;
			}
		}
		#region Dispose Functions

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
				base.Dispose(disposing);
			else
				base.Dispose(false);
		}
		#endregion
	}
}
