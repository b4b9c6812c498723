using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Branelor.Usb
{
	/// <summary>
	/// The object of this class represent a safeISDevice working.
	/// It has the functions to change the main status of the device,
	/// and it has the possibility to get the RoboDevice, the DacqDevice, 
	/// and the FluidControlDevice.
	/// </summary>
	public class CSafeISDeviceNet : CBelneVia
	{
		#region MEMBERS

		#region POINTERS
		/// <summary>
		/// The pointer to the C++ - SafeISDevice-object.
		/// </summary>
		private unsafe CSafeISDevice* m_pSafeISDevice;
		#endregion

		#region CLASS-MEMBERS
		/// <summary>
		/// The RoboDevice class.
		/// </summary>
		private CRoboDeviceNet m_pRoboDevice = null;

		/// <summary>
		/// The FluidControlDevice class.
		/// </summary>
		private CFluidControlDeviceNet m_pFluidControlDevice = null;

		/// <summary>
		/// The MCSUSBD class.
		/// </summary>
		private CBranelorUsbDacqNet m_pDacqDevice = null;
		#endregion

		#endregion

		#region PROPERTIES
		/// <summary>
		/// Get the object of the now created RoboDevice (Default to CRoboDeviceNet).
		/// </summary>
		public CRoboDeviceNet RoboDevice
		{
			get
			{
				return m_pRoboDevice;
			}
		}

		/// <summary>
		/// Get the object of the now created FluidControlDevice.
		/// </summary>
		public CFluidControlDeviceNet FluidControlDevice
		{
			get
			{
				return m_pFluidControlDevice;
			}
		}

		/// <summary>
		/// Get the object of the now created DacqDevice.
		/// </summary>
		public CBranelorUsbDacqNet DacqDevice
		{
			get
			{
				return m_pDacqDevice;
			}
		}
		#endregion

		#region FUNCTIONS
		/// <summary>
		/// The base Dispose(true) runs in finally so the native object is released even if managed
		/// cleanup throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeManaged();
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

		private void DisposeManaged()
		{

		}
		#endregion

	}
}
