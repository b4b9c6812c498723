/*
 * Wraps a native data acquisition object and exposes public constants: a trigger mask, trigger
 * values for absolute moves and queue starts, and numeric identifiers for two virtual devices.
 */
using Branelor.Core;
using Branelor.Usb.DataTypes;

namespace Branelor.Usb
{
	public class CRoboDacqNet : CBranelorUsbDacqNet
	{
		#region Members
		/// <summary>
		/// The pointer to the C++ RoboDacq-object.
		/// </summary>
		private unsafe CRoboDacq* m_pRoboDacq;

		public static uint TriggerMask_Default = (uint) 0x0000ff00;
		public static uint TriggerValue_MoveAbs = (uint) 0x00000200;
		public static uint TriggerValue_StartQueue = (uint) 0x00000500;

		public static uint VirtualDevice_ContinousDacq = (uint) 0;
		public static uint VirtualDevice_TableRun = (uint) 1;
		#endregion
	}
}
