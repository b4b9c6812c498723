using System;
using System.Threading;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Branelor.Usb
{
	/// <summary>
	/// Communication class to the ROBO device.
	/// </summary>
	public partial class CRoboDeviceNet : CBelneVia
	{
		#region ROBO-Errors
		/// <summary>
		/// Base value for ROBO errors.
		/// </summary>
		public static uint RoboError_Base = 0xA0110000;

		/// <summary>
		/// The executed command is unknown to the firmware.
		/// </summary>
		public static uint RoboError_UnknownCommand = 0xA0110000 + 0;

		/// <summary>
		/// Timeout error, the defined timespan is expired.
		/// </summary>
		public static uint RoboError_Timeout = 0xA0110000 + 1;

		/// <summary>
		/// Error concerning the pressure pump, e.g. pressure switch trip or grounding electric insulation fault.
		/// </summary>
		public static uint RoboError_Pressure = 0xA0110000 + 2;

		/// <summary>
		/// The movement needs to done outside the Software Limits.
		/// </summary>
		public static uint RoboError_RangeExceeded = 0xA0110000 + 3;

		/// <summary>
		/// Error reporting if the USB-Communication is not running.
		/// </summary>
		public static uint RoboError_CommunicationTimeout = 0xA0110000 + 4;

		/// <summary>
		/// Trying to send commands to the device, even though another master is still connected.
		/// </summary>
		public static uint RoboError_AnotherMaster = 0xA0110000 + 5;

		/// <summary>
		/// The Destination gets not checked because the Find-Reference-Method is running, that checks a safe destination.
		/// </summary>
		public static uint RoboError_FindReferenceMethod = 0xA0110000 + 6;

		/// <summary>
		/// It isn't possible to compute e.g. a movement without the needed speed or/and needed speed.
		/// </summary>
		public static uint RoboError_NoSpeedOrAcceleration = 0xA0110000 + 7;

		/// <summary>
		/// The executed movement ended at an interne end switch.
		/// </summary>
		public static uint RoboError_NoEndSwitch = 0xA0110000 + 8;

		/// <summary>
		/// The deplacement is not possible because the actual position is located on the end switch itself.
		/// </summary>
		public static uint RoboError_CannotEscapeEndSwitch = 0xA0110000 + 9;

		/// <summary>
		/// The executed command cannot be handle parallel with still running command.
		/// </summary>
		public static uint RoboError_CommandAlreadyInProgress = 0xA0110000 + 10;

		/// <summary>
		/// There is no further reference point, does the Robo firmware- and PC software versions match?
		/// </summary>
		public static uint RoboError_NoReference = 0xA0110000 + 11;

		/// <summary>
		/// The pressure on the main valve is too high.
		/// </summary>
		public static uint RoboError_OverPressure = 0xA0110000 + 12;

		/// <summary>
		/// The energy of the main value for opening the specified valve is out of range. 
		/// </summary>
		public static uint RoboError_Phase0OutOfRange = 0xA0110000 + 13;

		/// <summary>
		/// The Peristaltic-Executive has not receive encoder events or is interrupted.
		/// </summary>
		public static uint RoboError_PeristalticTimeout = 0xA0110000 + 14;

		/// <summary>
		/// The Gilson-Executive has not received any response within a certain time.
		/// </summary>
		public static uint RoboError_GilsonTimeout = 0xA0110000 + 15;

		/// <summary>
		/// The next received Gilson frame is not a result frame of the command executed.
		/// </summary>
		public static uint RoboError_GilsonWrondID = 0xA0110000 + 16;

		/// <summary>
		/// There is already an other Gilson-Executive running.
		/// </summary>
		public static uint RoboError_GilsonCommandPending = 0xA0110000 + 17;

		/// <summary>
		/// The executed parameter for the specified command is not valid for this device.
		/// </summary>
		public static uint RoboError_ParameterNotAllowed = 0xA0110000 + 18;

		/// <summary>
		/// The state change is impossible due to the current state.
		/// </summary>
		public static uint RoboError_StateChangeNotPossible = 0xA0110000 + 19;

		/// <summary>
		/// The requested command is not possible due to the current state.
		/// </summary>
		public static uint RoboError_CommandNotPossible = 0xA0110000 + 20;

		/// <summary>
		/// The requested DAQ operation cannot be perform due to the current state.
		/// </summary>
		public static uint RoboError_DacqNotReady = 0xA0110000 + 21;

		/// <summary>
		/// There is no more data available for now.
		/// </summary>
		public static uint RoboError_NoMoreData = 0xA0110000 + 22;

		/// <summary>
		/// The firmware has received a command, that's not suitable for this device.
		/// </summary>
		public static uint RoboError_BranelorBus_UnknownCommand = 0xA0110000 + 63;

		/// <summary>
		/// Internal PC software timeout (Only for synchron method).
		/// </summary>
		public static uint RoboError_DLLMovementTimeout = 0xA0111000 + 1;

		/// <summary>
		/// Internal PC software error (Only for synchron method).
		/// </summary>
		public static uint RoboError_PollLoopCanceled = 0xA0111000 + 2;

		/// <summary>
		/// Internal PC software error (Only for synchron method).
		/// </summary>
		public static uint RoboError_PollLoopCanceledAndStopMovement = 0xA0111000 + 3;
		#endregion

		#region ROBO-Channels-Constants
		// BranelorBusChannel for X/Y
		public static byte BranelorBus_XY = 1;
		// BranelorBusChannel for Z/I
		public static byte BranelorBus_ZI = 2;

		// Axis-Enum for X
		public static byte Axis_X = 0;
		// Axis-Enum for Y
		public static byte Axis_Y = 1;
		// Axis-Enum for Z
		public static byte Axis_Z = 0;
		// Axis-Enum for I
		public static byte Axis_I = 1;

		public static sbyte Axes_X	= 1;
		public static sbyte Axes_Y	= 2;
		public static sbyte Axes_Z	= 1;
		public static sbyte Axes_I	= 2;
		#endregion

		#region Members
		/// <summary>
		/// Callback when roboStatus has changed.
		/// </summary>
		public event RoboStatusEventDelegate RoboStatusEvent;

		/// <summary>
		/// The Object-Pointer of the C++ - CRoboDevice - class.
		/// </summary>
		internal unsafe CRoboDevice* m_RoboDevice;

		#region CLASS-MEMBERS
		/// <summary>
		/// The MCSBUS class.
		/// </summary>
		private CBranelorBusNet m_pBranelorBusNet = null;
		/// <summary>
		/// The MCSBUS-MOTORCONTOL class.
		/// </summary>
		private CBranelorBus_MotorControlNet m_pBranelorBus_MotorControlNet = null;
		public partial class RoboMainLowLevelCommands
		{
			/// <summary>
			/// Back reference to the owning device, used by the low-level command methods declared
			/// in other parts of this partial class.
			/// </summary>
			private CRoboDeviceNet ExternalClass;

			internal RoboMainLowLevelCommands(CRoboDeviceNet externalClass)
			{
				ExternalClass = externalClass;
			}

			/// <summary>
			/// Sets the minimal pressure in mBar on the main controller.
			/// </summary>
			public unsafe void SetMinPressure(uint pressure)
			{
				Module1.setRoboDevice_MinPressure(ExternalClass.m_RoboDevice, pressure);
				GC.KeepAlive(this);
			}

			/// <summary>
			/// Gets the minimal pressure in mBar from the main controller.
			/// </summary>
			public unsafe uint GetMinPressure()
			{
				uint result = Module1.getRoboDevice_MinPressure(ExternalClass.m_RoboDevice);
				GC.KeepAlive(this);
				return result;
			}
		}

		/// <summary>
		/// Set by the constructor; SetMinPressure and GetMinPressure dereference it without a
		/// check.
		/// </summary>
		private RoboMainLowLevelCommands m_RoboMainLowLevelCommands = null;
		#endregion

		/// <summary>
		/// The internal delegate for the Robo Status Callback.
		/// </summary>
		private OnRoboStatusDelegate m_roboStatusDelegate;

		#endregion

		/// <summary>
		/// Size of the native robo device object.
		/// </summary>
		private const uint RoboDeviceSize = 16u;

		/// <summary>
		/// Creates the native robo device on the base device, the bus, motor-control and
		/// low-level-command objects, and registers the robo status callback. If a step throws,
		/// the base is disposed.
		/// </summary>
		public unsafe CRoboDeviceNet()
		{
			bool failed = true;
			try
			{
				CRoboDevice* memory = (CRoboDevice*)Module1.@new(RoboDeviceSize);
				bool constructed = false;
				CRoboDevice* roboDevice;
				try
				{
					if (memory != null)
					{
						roboDevice = Module1.constructRoboDevice(memory, base.m_pDevice);
						constructed = true;
					}
					else
					{
						roboDevice = null;
						constructed = true;
					}
				}
				finally
				{
					if (!constructed)
						Module1.delete(memory, RoboDeviceSize);
				}
				m_RoboDevice = roboDevice;
				m_pBranelorBusNet = new CBranelorBusNet(this);
				m_pBranelorBus_MotorControlNet = new CBranelorBus_MotorControlNet(this);
				m_RoboMainLowLevelCommands = new RoboMainLowLevelCommands(this);
				// The field keeps the delegate reachable while the native side may call it.
				m_roboStatusDelegate = new OnRoboStatusDelegate(OnRoboStatusCallback);
				Module1.setRoboDevice_StatusCallback(m_RoboDevice, Marshal.GetFunctionPointerForDelegate(m_roboStatusDelegate).ToPointer());
				failed = false;
			}
			finally
			{
				if (failed)
					base.Dispose(true);
			}
		}

		/// <summary>
		/// Managed cleanup runs inside try so the base Dispose(true) always runs even if it throws;
		/// the finalizer path only forwards to the base.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose(bool disposing)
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

		#region ROBO-FUNCTIONS
		/// <summary>
		/// Sets the isInMovement-Member to true.
		/// </summary>
		public unsafe void SetInMovement()
		{
			// GC.KeepAlive keeps this object, and so the native pointer it owns, alive until the
			// native call has returned.
			Module1.setRoboDevice_isInMovement(m_RoboDevice);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Gets the isInMovement-Member 
		/// </summary>
		/// <returns>the move ment done.</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool GetInMovement()
		{
			bool result = Module1.getRoboDevice_isInMovement(m_RoboDevice);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Gets the MovementError-Member
		/// </summary>
		/// <returns>the MovementError.</returns>
		public unsafe uint GetMovementError()
		{
			uint result = Module1.getRoboDevice_MovementError(m_RoboDevice);
			GC.KeepAlive(this);
			return result;
		}

		/// <summary>
		/// Sets the minimal pressure in mBar to generate a valid fluidic pressure.
		/// </summary>
		/// <param name="pressure">Minimal pressure in mBar</param>
		public void SetMinPressure(int pressure)
		{
			// A negative pressure is cast to uint and wraps to a large value, e.g. -1 becomes
			// 4294967295.
			m_RoboMainLowLevelCommands.SetMinPressure((uint) pressure);
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Gets the mimimal pressure in mBar to generate a valid fluidic pressure.
		/// </summary>
		/// <returns>Minimal pressure in mBar.</returns>
		public int GetMinPressure()
		{
			// Values above int.MaxValue come back negative after the cast to int.
			uint result = m_RoboMainLowLevelCommands.GetMinPressure();
			GC.KeepAlive(this);
			return (int) result;
		}
		#endregion

		#region ROBO-PROPERTYS
		/// <summary>
		/// Gets an object for low level commands to the main controller of the ROBO device.
		/// </summary>
		public CBranelorBusNet BranelorBus
		{
			get
			{
				return m_pBranelorBusNet;
			}
		}

		/// <summary>
		/// Gets an object for low level commands to the BRANELOR controller.
		/// </summary>
		public CBranelorBus_MotorControlNet BranelorBus_MotorControl
		{
			get
			{
				return m_pBranelorBus_MotorControlNet;
			}
		}

		/// <summary>
		/// Gets an object for low level commands to the main controller of the ROBO device.
		/// </summary>
		public RoboMainLowLevelCommands RoboMainLowLevelCommand
		{
			get
			{
				return m_RoboMainLowLevelCommands;
			}
		}

		#region Callbacks
		/// <summary>
		/// Copies the event to a local first so a handler removed on another thread between the
		/// null check and the call cannot cause a null dereference.
		/// </summary>
		[SpecialName]
		protected void raise_RoboStatusEvent(byte[] value0)
		{
			var roboStatusEvent = RoboStatusEvent;
			if (roboStatusEvent != null)
				roboStatusEvent(value0);
		}

		/// <summary>
		/// Entry point for the native status callback; the buffer is copied into a managed array so
		/// handlers never hold native memory.
		/// </summary>
		internal void OnRoboStatusCallback(IntPtr pThis, uint size, IntPtr buffer)
		{
			var arr = new byte[size];
			// size is cast to int, so a size above int.MaxValue gives a negative count and
			// Marshal.Copy throws.
			Marshal.Copy(buffer, arr, 0, (int)size);
			var roboStatusEvent = RoboStatusEvent;
			if (roboStatusEvent != null)
				roboStatusEvent(arr);
		}

		#endregion
		#endregion
	}
}
