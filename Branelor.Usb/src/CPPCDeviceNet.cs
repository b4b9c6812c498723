using Branelor.Usb;

namespace Branelor.Usb
{
	/// <summary>
	/// Exposes the function object, bus, motor-control and sensor helpers through read-only
	/// properties; none are assigned in this file.
	/// </summary>
	public class CPPCDeviceNet : CBelneVia
	{
		unsafe CPPCDevice* m_PPCDevice;
		CPPCFunctionNet m_pPPCFunction;
		CBranelorBusNet m_pBranelorBusNet;
		CBranelorBus_MotorControlNet m_pBranelorBus_MotorControlNet;
		CBranelorBus_SensorNet m_pBranelorBus_SensorNet;
        /// <summary>
        /// Gets the PPC_Function object.
        /// </summary>
		public CPPCFunctionNet PPCFunction
		{
			get
			{
				return m_pPPCFunction;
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
