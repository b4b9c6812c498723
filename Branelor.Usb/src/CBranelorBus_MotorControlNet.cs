/*
 * Wraps a native CBranelorBus_MotorControl for a CBelneVia device and exposes motor queries and
 * commands, each addressed by bus, bus address and motor number. The public constructor builds the
 * native object through Create, and the private one passes it to the base in a pointer container
 * while keeping a typed copy in m_pBranelorBusMotorControl, which every getter and setter uses.
 * Each call hands the native status to CBelneVia.ThrowCUsbExceptionNetOnError and then keeps this
 * object alive until the native call is done.
 */
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using Branelor.Usb;

namespace Branelor.Usb
{
    public class CBranelorBus_MotorControlNet : CBranelorUsbFunctionNet
    {
        /// <summary>
        /// Creates the native CBranelorBus_MotorControl on the device's native object; the function object owns it.
        /// </summary>
        public unsafe CBranelorBus_MotorControlNet(CBelneVia mcsusb) : this(mcsusb, Create(mcsusb))
        {
        }

        /// <summary>
        /// Create has already run here, so the field and the container hold the same pointer, null
        /// when the allocation returned null.
        /// </summary>
        private unsafe CBranelorBus_MotorControlNet(CBelneVia mcsusb, CBranelorBus_MotorControl* function) : base(mcsusb, new CBranelorUsbFunctionPointerContainer(function, true))
        {
            m_pBranelorBusMotorControl = function;
        }

        /// <summary>
        /// Allocates and constructs the native object; the memory is freed if the constructor throws.
        /// </summary>
        private static unsafe CBranelorBus_MotorControl* Create(CBelneVia mcsusb)
        {
            CBranelorBus_MotorControl* memory = (CBranelorBus_MotorControl*)Module1.@new(8u);
            bool constructed = false;
            try
            {
                // A null block skips the native constructor and returns null rather than throwing;
                // the 8-byte size matches the delete in the finally.
                CBranelorBus_MotorControl* function = memory != null ? Module1.constructBranelorBus_MotorControl(memory, mcsusb.m_pDevice) : null;
                constructed = true;
                return function;
            }
            finally
            {
                if (!constructed)
                    Module1.delete(memory, 8u);
            }
        }

        /// <summary>
        /// Highest speed the motor at (bus, bus address, motor) runs at, in device units.
        /// </summary>
        public unsafe ushort GetMCMaxSpeed(byte bus, byte busaddress, byte motor)
        {
            // The native call writes into this local through its address, and its status goes
            // through ThrowCUsbExceptionNetOnError before the value is returned.
            ushort value;
            CBelneVia.ThrowCUsbExceptionNetOnError(Module1.getBranelorBus_MotorControl_MaxSpeed(m_pBranelorBusMotorControl, bus, busaddress, motor, &value));
            // KeepAlive keeps this wrapper reachable until the native call has returned, so it
            // cannot be finalized while native code still uses its pointer.
            System.GC.KeepAlive(this);
            return value;
        }

        /// <summary>
        /// The speed set last, signed by direction.
        /// </summary>
        public unsafe short GetMCSpeed(byte bus, byte busaddress, byte motor)
        {
            // Signed 16-bit, range -32768 to 32767, against 0 to 65535 for GetMCMaxSpeed.
            short value;
            CBelneVia.ThrowCUsbExceptionNetOnError(Module1.getBranelorBus_MotorControl_Speed(m_pBranelorBusMotorControl, bus, busaddress, motor, &value));
            System.GC.KeepAlive(this);
            return value;
        }

        /// <summary>
        /// The speed the motor turns at now; 0 while it stands.
        /// </summary>
        public unsafe int GetMCCurrentSpeed(byte bus, byte busaddress, byte motor)
        {
            // Returned as a 32-bit int, wider than both the set speed and the maximum.
            int value;
            CBelneVia.ThrowCUsbExceptionNetOnError(Module1.getBranelorBus_MotorControl_CurrentSpeed(m_pBranelorBusMotorControl, bus, busaddress, motor, &value));
            System.GC.KeepAlive(this);
            return value;
        }

        /// <summary>
        /// Speed unit stored in the motor's EEPROM; -1 on old models.
        /// </summary>
        public unsafe int GetMCSpeedUnitEeprom(byte bus, byte busaddress, byte motor)
        {
            int value;
            CBelneVia.ThrowCUsbExceptionNetOnError(Module1.getBranelorBus_MotorControl_SpeedUnitEeprom(m_pBranelorBusMotorControl, bus, busaddress, motor, &value));
            System.GC.KeepAlive(this);
            return value;
        }

        /// <summary>
        /// The bool crosses to and from native code as a single byte (U1).
        /// </summary>
        [return: MarshalAs(UnmanagedType.U1)]
        public unsafe bool GetMCOutputOnOff(byte bus, byte busaddress, byte motor)
        {
            bool value;
            CBelneVia.ThrowCUsbExceptionNetOnError(Module1.getBranelorBus_MotorControl_OutputOnOff(m_pBranelorBusMotorControl, bus, busaddress, motor, &value));
            System.GC.KeepAlive(this);
            return value;
        }

        public unsafe void SetMCOutputOnOff(byte bus, byte busaddress, byte motor, [MarshalAs(UnmanagedType.U1)] bool on)
        {
            // bus, busaddress and motor are passed through unchecked, as in every method of this
            // class.
            CBelneVia.ThrowCUsbExceptionNetOnError(Module1.setBranelorBus_MotorControl_OutputOnOff(m_pBranelorBusMotorControl, bus, busaddress, motor, on));
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// 1 turns the motor, 0 stops it.
        /// </summary>
        public unsafe void SetMCRotation(byte bus, byte busaddress, byte motor, byte rotation)
        {
            CBelneVia.ThrowCUsbExceptionNetOnError(Module1.setBranelorBus_MotorControl_Rotation(m_pBranelorBusMotorControl, bus, busaddress, motor, rotation));
            System.GC.KeepAlive(this);
        }

        /// <summary>
        /// speed goes to native code as is; its signed range matches what GetMCSpeed returns.
        /// </summary>
        public unsafe void SetMCSpeed(byte bus, byte busaddress, byte motor, short speed)
        {
            CBelneVia.ThrowCUsbExceptionNetOnError(Module1.setBranelorBus_MotorControl_Speed(m_pBranelorBusMotorControl, bus, busaddress, motor, speed));
            System.GC.KeepAlive(this);
        }

        private void DestroyInstance() { }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // The return inside try still runs the finally, so base.Dispose(true) runs once;
            // base.Dispose(false) is reached only when disposing is false.
            if (disposing)
            {
                try
                {
                    this.DestroyInstance();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            base.Dispose(false);
        }

        #region Fields
        private unsafe CBranelorBus_MotorControl* m_pBranelorBusMotorControl;
        #endregion
    }
}
