using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Branelor.Usb
{
	/// <summary>
	/// Communication's class for the TEER machine device.
	/// </summary>
	public class CTEERMachineDeviceNet : CRoboStatorDeviceNet
	{
		#region Members
		/// <summary>
		/// The class pointer to the C++ object
		/// </summary>
		private unsafe CTEERMachineDevice* m_TEERMachineDevice;

		#region CLASS-MEMBERS
		/// <summary>
		/// The TEERFunctionNet class.
		/// </summary>
		private CTEERFunctionNet m_pTEERFunctionNet = null;
		#endregion
		#endregion

		#region Properties
		/// <summary>
		/// The Object for the TEERFunctionNet Class.
		/// </summary>
		public CTEERFunctionNet TEERFunctionNet
		{
			get
			{
				// Returns null until the TEER function object has been assigned.
				return m_pTEERFunctionNet;
			}
		}
		#endregion

		#region FUNCTIONS
		/// <summary>
		/// The base Dispose(true) runs in finally so the native connection is released even if
		/// managed cleanup throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					ReleaseManaged();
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

		private void ReleaseManaged()
		{

		}
		#endregion
	}
}
