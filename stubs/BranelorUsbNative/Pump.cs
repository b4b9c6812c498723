// Stands in for the native USB layer: the robo device, the BRANELOR bus with its motor control,
// and the PPS functions of a simulated pump. Keys of its section:
//   Motor<a>_<m>_MaxSpeed   max speed of motor m at bus address a; a motor without it does not exist
//   Motor<a>_<m>_SpeedUnit  the speed-unit EEPROM value (default -1, old models)
//   Motor<a>_<m>_Speed, Motor<a>_<m>_Output, Motor<a>_<m>_Rotation
//                           set speed (default 0), output on (1) or off (0, default), rotation 1 or 0
//   PumpMode<i>             pump mode of index i, a PP_Pump_Mode_Type_EnumNet value (default 5,
//                           continuous)
//   InMovement, MovementError, MinPressure  the robo device's state (default 0)
// A motor's current speed is its set speed while its output is on and its rotation is 1, else 0.
// Everything written is kept for the process. The robo status callback gets the status bytes
// (InMovement as one byte, then MovementError, four bytes little-endian) when InMovement changes.
using System;
using System.Runtime.InteropServices;

namespace Branelor.Usb
{
	internal unsafe struct CRoboDevice
	{
		internal CBranelorUsb* Device;
		internal void* StatusCallback;
	}

	internal unsafe struct CPPSDevice
	{
		internal CBranelorUsb* Device;
	}

	internal unsafe struct CBranelorBus
	{
		internal CBranelorUsb* Device;
	}

	internal unsafe struct CBranelorBus_MotorControl
	{
		internal CBranelorUsb* Device;
	}

	internal unsafe struct CPPS_Function
	{
		internal CBranelorUsb* Device;
	}

	internal unsafe partial class Module1
	{
		#region Robo device
		internal static CRoboDevice* constructRoboDevice(CRoboDevice* robo, CBranelorUsb* device)
		{
			robo->Device = device;
			return robo;
		}

		internal static CPPSDevice* constructPPSDevice(CPPSDevice* pps, CBranelorUsb* device)
		{
			pps->Device = device;
			return pps;
		}

		internal static void setRoboDevice_StatusCallback(CRoboDevice* robo, void* callback)
		{
			robo->StatusCallback = callback;
		}

		internal static void setRoboDevice_isInMovement(CRoboDevice* robo)
		{
			SimDevice device = Connected(robo->Device);
			if (device == null || device.GetInt("InMovement", 0) == 1)
				return;
			device.Set("InMovement", 1);
			if (robo->StatusCallback == null)
				return;
			byte[] status = new byte[5];
			status[0] = 1;
			BitConverter.GetBytes(device.GetInt("MovementError", 0)).CopyTo(status, 1);
			fixed (byte* buffer = status)
				Marshal.GetDelegateForFunctionPointer<OnRoboStatusDelegate>(new IntPtr(robo->StatusCallback))(new IntPtr(robo), (uint)status.Length, new IntPtr(buffer));
		}

		internal static bool getRoboDevice_isInMovement(CRoboDevice* robo)
		{
			SimDevice device = Connected(robo->Device);
			return device != null && device.GetInt("InMovement", 0) == 1;
		}

		internal static uint getRoboDevice_MovementError(CRoboDevice* robo)
		{
			SimDevice device = Connected(robo->Device);
			return device == null ? 0u : (uint)device.GetInt("MovementError", 0);
		}

		internal static void setRoboDevice_MinPressure(CRoboDevice* robo, uint pressure)
		{
			SimDevice device = Connected(robo->Device);
			if (device != null)
				device.Set("MinPressure", pressure);
		}

		internal static uint getRoboDevice_MinPressure(CRoboDevice* robo)
		{
			SimDevice device = Connected(robo->Device);
			return device == null ? 0u : (uint)device.GetInt("MinPressure", 0);
		}
		#endregion

		#region BRANELOR bus and motor control
		internal static CBranelorBus* constructBranelorBus(CBranelorBus* bus, CBranelorUsb* device)
		{
			bus->Device = device;
			return bus;
		}

		internal static CBranelorBus_MotorControl* constructBranelorBus_MotorControl(CBranelorBus_MotorControl* control, CBranelorUsb* device)
		{
			control->Device = device;
			return control;
		}

		/// <summary>The connected device and the key prefix of the motor, if the device has it.</summary>
		static uint Motor(CBranelorBus_MotorControl* control, byte busaddress, byte motor, out SimDevice device, out string prefix)
		{
			device = Connected(control->Device);
			prefix = "Motor" + busaddress + "_" + motor + "_";
			if (device == null)
				return ErrorNotConnected;
			return device.Get(prefix + "MaxSpeed") == null ? ErrorNoSuchItem : 0u;
		}

		internal static uint getBranelorBus_MotorControl_MaxSpeed(CBranelorBus_MotorControl* control, byte bus, byte busaddress, byte motor, ushort* value)
		{
			SimDevice device;
			string prefix;
			uint error = Motor(control, busaddress, motor, out device, out prefix);
			if (error == 0)
				*value = (ushort)device.GetInt(prefix + "MaxSpeed", 0);
			return error;
		}

		internal static uint getBranelorBus_MotorControl_Speed(CBranelorBus_MotorControl* control, byte bus, byte busaddress, byte motor, short* value)
		{
			SimDevice device;
			string prefix;
			uint error = Motor(control, busaddress, motor, out device, out prefix);
			if (error == 0)
				*value = (short)device.GetInt(prefix + "Speed", 0);
			return error;
		}

		internal static uint getBranelorBus_MotorControl_CurrentSpeed(CBranelorBus_MotorControl* control, byte bus, byte busaddress, byte motor, int* value)
		{
			SimDevice device;
			string prefix;
			uint error = Motor(control, busaddress, motor, out device, out prefix);
			if (error == 0)
			{
				bool turning = device.GetInt(prefix + "Output", 0) == 1 && device.GetInt(prefix + "Rotation", 0) == 1;
				*value = turning ? device.GetInt(prefix + "Speed", 0) : 0;
			}
			return error;
		}

		internal static uint getBranelorBus_MotorControl_SpeedUnitEeprom(CBranelorBus_MotorControl* control, byte bus, byte busaddress, byte motor, int* value)
		{
			SimDevice device;
			string prefix;
			uint error = Motor(control, busaddress, motor, out device, out prefix);
			if (error == 0)
				*value = device.GetInt(prefix + "SpeedUnit", -1);
			return error;
		}

		internal static uint getBranelorBus_MotorControl_OutputOnOff(CBranelorBus_MotorControl* control, byte bus, byte busaddress, byte motor, bool* value)
		{
			SimDevice device;
			string prefix;
			uint error = Motor(control, busaddress, motor, out device, out prefix);
			if (error == 0)
				*value = device.GetInt(prefix + "Output", 0) == 1;
			return error;
		}

		static uint SetMotor(CBranelorBus_MotorControl* control, byte busaddress, byte motor, string key, int value)
		{
			SimDevice device;
			string prefix;
			uint error = Motor(control, busaddress, motor, out device, out prefix);
			if (error == 0)
				device.Set(prefix + key, value);
			return error;
		}

		internal static uint setBranelorBus_MotorControl_OutputOnOff(CBranelorBus_MotorControl* control, byte bus, byte busaddress, byte motor, bool on)
		{
			return SetMotor(control, busaddress, motor, "Output", on ? 1 : 0);
		}

		internal static uint setBranelorBus_MotorControl_Rotation(CBranelorBus_MotorControl* control, byte bus, byte busaddress, byte motor, byte rotation)
		{
			return SetMotor(control, busaddress, motor, "Rotation", rotation);
		}

		internal static uint setBranelorBus_MotorControl_Speed(CBranelorBus_MotorControl* control, byte bus, byte busaddress, byte motor, short speed)
		{
			return SetMotor(control, busaddress, motor, "Speed", speed);
		}
		#endregion

		#region PPS functions
		internal static CPPS_Function* constructPPS_Function(CPPS_Function* function, CBranelorUsb* device)
		{
			function->Device = device;
			return function;
		}

		internal static uint getPPS_Function_PumpModeType(CPPS_Function* function, ushort index, int* mode)
		{
			SimDevice device = Connected(function->Device);
			if (device == null)
				return ErrorNotConnected;
			*mode = device.GetInt("PumpMode" + index, (int)PP_Pump_Mode_Type_EnumNet.PP_PUMP_MODE_TYPE_CONTINUOUS);
			return 0;
		}

		internal static uint setPPS_Function_PumpModeType(CPPS_Function* function, ushort index, int mode)
		{
			SimDevice device = Connected(function->Device);
			if (device == null)
				return ErrorNotConnected;
			device.Set("PumpMode" + index, mode);
			return 0;
		}
		#endregion
	}
}
