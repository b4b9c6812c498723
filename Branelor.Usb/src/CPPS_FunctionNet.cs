using Branelor.Usb;

namespace Branelor.Usb
{
	/// <summary>
	/// Adds nothing to the base class; all behaviour comes from CBranelorUsbFunctionNet and the
	/// pointer container passed in.
	/// </summary>
	public class CPPS_FunctionNet : CBranelorUsbFunctionNet
	{
        /// <summary>
        /// Gets a instance of CPPS_FunctionNet.
        /// </summary>
        /// <param name="mcsusb">The CBelneVia base object.</param>
        /// <param name="cPPS_FunctionPointerContainer">The CBranelorUsbFunctionPointerContainer object.</param>
        public CPPS_FunctionNet(CBelneVia mcsusb, CBranelorUsbFunctionPointerContainer cPPS_FunctionPointerContainer) : base(mcsusb, cPPS_FunctionPointerContainer)
		{
		}

        /// <summary>
        /// Creates the native CPPS_Function on the device's native object; the function object owns it.
        /// </summary>
        public unsafe CPPS_FunctionNet(CBelneVia mcsusb) : this(mcsusb, Create(mcsusb))
        {
        }

        private unsafe CPPS_FunctionNet(CBelneVia mcsusb, CPPS_Function* function) : base(mcsusb, new CBranelorUsbFunctionPointerContainer(function, true))
        {
            m_pPPS_Function = function;
        }

        /// <summary>
        /// Allocates and constructs the native object; the memory is freed if the constructor throws.
        /// </summary>
        private static unsafe CPPS_Function* Create(CBelneVia mcsusb)
        {
            CPPS_Function* memory = (CPPS_Function*)Module1.@new(8u);
            bool constructed = false;
            try
            {
                CPPS_Function* function = memory != null ? Module1.constructPPS_Function(memory, mcsusb.m_pDevice) : null;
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
        /// Pump mode of the channel at index (4: the single channel, 0..3: the multi channels).
        /// </summary>
        public unsafe PP_Pump_Mode_Type_EnumNet GetPumpModeType(ushort index)
        {
            int mode;
            CBelneVia.ThrowCUsbExceptionNetOnError(Module1.getPPS_Function_PumpModeType(m_pPPS_Function, index, &mode));
            System.GC.KeepAlive(this);
            return (PP_Pump_Mode_Type_EnumNet)mode;
        }

        public unsafe void SetPumpModeType(ushort index, PP_Pump_Mode_Type_EnumNet mode)
        {
            CBelneVia.ThrowCUsbExceptionNetOnError(Module1.setPPS_Function_PumpModeType(m_pPPS_Function, index, (int)mode));
            System.GC.KeepAlive(this);
        }

        private unsafe CPPS_Function* m_pPPS_Function;
	}
}
