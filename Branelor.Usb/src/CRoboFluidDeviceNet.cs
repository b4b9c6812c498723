/*
 * Wraps a native fluid controller object and exposes its motor-control helper through a read-only
 * property. Closing all valves is a single valve setting with the no-valve value. On disposal an
 * empty cleanup step runs first, and the base disposal follows from finally even if that step
 * throws.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Branelor.Usb
{
	public partial class CRoboFluidDeviceNet : CBelneVia
	{
		#region Members
		protected unsafe CRoboFluidDevice* m_pRoboFluidDevice;

		#region CLASS-MEMBERS
		/// <summary>
		/// The MCSBUS-MOTORCONTOL class.
		/// </summary>
		protected CBranelorBus_MotorControlNet m_pBranelorBus_MotorControlNet = null;



		#endregion
		#endregion

		#region Properties
		/// <summary>
		/// Gets object for low level commands to the BRANELOR controller.
		/// </summary>
		public CBranelorBus_MotorControlNet BranelorBus_MotorControl
		{
			get
			{
				return m_pBranelorBus_MotorControlNet;
			}
		}
		#endregion

		#region FUNCTIONS
		public void CloseAllValves()
		{
			SetValve(CBranelorUsbConstants.valvesEnum.valveNone);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					MyFunction();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				base.Dispose(false);
			}
		}

		private void MyFunction()
		{

		}
		#endregion
	}
}
