using Branelor.Usb;

namespace Branelor.Usb
{
	/// <summary>
	/// Same layout as CPPCDeviceNet: read-only properties for the function object, bus,
	/// motor-control and sensor helpers.
	/// </summary>
	public class CPPS_DeviceNet : CBelneVia
	{
		unsafe CPPS_Device* m_PPS_Device;
		CPPS_FunctionNet m_pPPS_Function;
		CBranelorBusNet m_pBranelorBusNet;
		CBranelorBus_MotorControlNet m_pBranelorBus_MotorControlNet;
		CBranelorBus_SensorNet m_pBranelorBus_SensorNet;
        /// <summary>
        /// Gets the PPS_Function object.
        /// </summary>
		public CPPS_FunctionNet PPS_Function
		{
			get
			{
				return m_pPPS_Function;
			}
		}
        /// <summary>
        /// Gets the object CBranelorBusNet object.
        /// </summary>
		public CBranelorBusNet BranelorBus
		{
			get
			{
				return m_pBranelorBusNet;
			}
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
        /// <summary>
        /// Gets the BranelorBus_Sensor object.
        /// </summary>
		public CBranelorBus_SensorNet BranelorBus_Sensor
		{
			get
			{
				return m_pBranelorBus_SensorNet;
			}
		}
	}
}
