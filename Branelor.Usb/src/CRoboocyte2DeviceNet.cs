using System;
using System.Runtime.InteropServices;

namespace Branelor.Usb
{
	/// <summary>
	/// Communication's class to the ROBO device.
	/// </summary>
	public class CRoboocyte2DeviceNet : CRoboStatorDeviceNet
	{
		#region Members
		/// <summary>
		/// The class pointer to the cpp object.
		/// </summary>
		private unsafe CRoboocyte2Device* m_Roboocyte2Device;

		#region CLASS-MEMBERS
		/// <summary>
		/// The roboDacq class.
		/// </summary>
		private CRoboDacqNet m_pRoboDacq = null;

		/// <summary>
		/// The RoboFluidDevice class.
		/// </summary>
		private CRoboFluidDeviceNet m_pRoboFluidDevice = null;

		/// <summary>
		/// The Gilson class.
		/// </summary>
		private CGilsonDeviceNet m_pGilsonDevice = null;

		/// <summary>
		/// The BranelorBus-Extension class.
		/// </summary>
		private CBranelorBus_ExtensionNet m_pBranelorBusExtension = null;
		#endregion
		#endregion

		#region ROBOOCYTE2-FUNCTIONS
		/// <summary>
		/// Set the axis LED on or off
		/// </summary>
		/// <param name="onoff">true on, false off</param>
		public void SetAxisLED([MarshalAs(UnmanagedType.U1)] bool onoff)
		{
			// The LED state is inverted on the wire: on sends 0 and off sends 1.
			CBranelorBus_ExtensionNet branelorBusExtension = m_pBranelorBusExtension;
			int number;
			if (!onoff)
			{
				number = 1;
			}
			else
			{
				number = 0;
			}
			int num = number;

			// Writes LED switch 2 on extension address 0; GetAxisLED reads the same pair.
			branelorBusExtension.SetLEDSwitch((byte) (0), (byte) (2), (ushort) num);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Get the axis LED staus
		/// </summary>
		/// <returns>true on, false off</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool GetAxisLED()
		{
			int number;
			// Reads back with the same inversion as SetAxisLED, so 0 means on and any other value
			// means off.
			if (m_pBranelorBusExtension.GetLEDSwitch((byte) (0), (byte) (2)) == 0)
			{
				number = 1;
			}
			else
			{
				number = 0;
			}
			bool result = number != 0;

			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Get the object for Dacq functions
		/// </summary>
		/// <returns></returns>
		public CRoboDacqNet GetRoboDacq()
		{
			// Returns null until the Dacq object has been assigned.
			return m_pRoboDacq;
		}

		/// <summary>
		/// Get the Class for the Fluidic controller
		/// </summary>
		/// <returns></returns>
		public CRoboFluidDeviceNet GetRoboFluidDevice()
		{
			return m_pRoboFluidDevice;
		}

		/// <summary>
		/// Get the class to the gilson.
		/// </summary>
		/// <returns></returns>
		public CGilsonDeviceNet GetGilsonDevice()
		{
			return m_pGilsonDevice;
		}

		/// <summary>
		/// Get the object of the BranelorBus-Extension
		/// </summary>
		/// <returns></returns>
		public CBranelorBus_ExtensionNet GetBranelorBus_Extension()
		{
			return m_pBranelorBusExtension;
		}
		#endregion
	}
}
