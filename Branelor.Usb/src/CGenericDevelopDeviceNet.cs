/*
 * Device class adding ResetPipe, which hands the raw handle to Module1.bko and passes the
 * resulting status to ThrowCUsbExceptionNetOnError.
 */
using System;
using Branelor.Usb;

namespace Branelor.Usb
{
    public class CGenericDevelopDeviceNet : CBelneVia
    {
        private void DestroyInstance() { }

        public unsafe void ResetPipe(IntPtr pipeHandle)
        {
            // pipeHandle is passed as a raw pointer without checks; IntPtr.Zero reaches native
            // code as null.
            ThrowCUsbExceptionNetOnError(Module1.bko(pipeHandle.ToPointer()));
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                try
                {
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            base.Dispose(false);
        }

        private unsafe CGenericDevelopDevice* m_pGenDevDevice;
    }
}
