/*
 * Wraps a native CBranelorBus for a CBelneVia device. The public constructor builds the native
 * object through Create, and the private constructor hands it to the base class in a pointer
 * container while keeping a typed copy. Disposal is left to the base class.
 */
using System.Runtime.InteropServices;
using System.Runtime.ConstrainedExecution;
using Branelor.Usb;

namespace Branelor.Usb
{
    public class CBranelorBusNet : CBranelorUsbFunctionNet
    {
        /// <summary>
        /// Creates the native CBranelorBus on the device's native object; the function object owns it.
        /// </summary>
        public unsafe CBranelorBusNet(CBelneVia mcsusb) : this(mcsusb, Create(mcsusb))
        {
        }

        /// <summary>
        /// Create has already run when this body executes, so m_pBranelorBus holds the same pointer
        /// the container got, which is null if the allocation returned null.
        /// </summary>
        private unsafe CBranelorBusNet(CBelneVia mcsusb, CBranelorBus* function) : base(mcsusb, new CBranelorUsbFunctionPointerContainer(function, true))
        {
            m_pBranelorBus = function;
        }

        /// <summary>
        /// Allocates and constructs the native object; the memory is freed if the constructor throws.
        /// </summary>
        private static unsafe CBranelorBus* Create(CBelneVia mcsusb)
        {
            CBranelorBus* memory = (CBranelorBus*)Module1.@new(8u);
            bool constructed = false;
            try
            {
                // A null block skips the native constructor and yields a null function pointer
                // instead of throwing.
                CBranelorBus* function = memory != null ? Module1.constructBranelorBus(memory, mcsusb.m_pDevice) : null;
                constructed = true;
                return function;
            }
            finally
            {
                if (!constructed)
                    Module1.delete(memory, 8u);
            }
        }

        private void DestroyInstance() { }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // The return inside try still runs the finally, so base.Dispose(true) happens once,
            // and the trailing base.Dispose(false) is reached only when disposing is false.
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
        private unsafe CBranelorBus* m_pBranelorBus;
        #endregion
    }
}
