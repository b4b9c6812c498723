/*
 * Lets subscribers receive data and error notifications from a streaming device. Handlers are
 * stored in two multicast delegate fields, and the add and remove accessors lock on the instance
 * while they change them. The two callback methods and the two raise methods invoke those fields:
 * data handlers receive a uint, and error handlers receive nothing. Disposal runs an empty Cleanup
 * and then always reaches the base.
 */
namespace Branelor.Usb
{
    using From = System.Runtime.CompilerServices.FixedAddressValueTypeAttribute;
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    
    [StructLayout(LayoutKind.Sequential)]
    public class CStg200xStreamingNet : CStg200xBasicNet
    {
        // Methods
        [SpecialName]
        protected void raise_OnStg200xDataHandlerEvent(uint value0)
        {
            // The field is copied to a local first, so a concurrent remove that empties it cannot
            // leave a null between the check and the call.
            OnStg200xDataHandler handler = this.m_OnStg200xDataHandler;
            if (handler != null)
            {
                handler.Invoke(value0);
            }
        }
        
        [SpecialName]
        protected void raise_OnStg200xErrorHandlerEvent()
        {
            OnStg200xErrorHandler handler = this.m_OnStg200xErrorHandler;
            if (handler != null)
            {
                handler.Invoke();
            }
        }
        
        /// <summary>
        /// pThis is ignored; the trigger value is passed unchanged to every data subscriber.
        /// </summary>
        private void Stg200xDataHandlerCallback(IntPtr pThis, uint trigger)
        {
            OnStg200xDataHandler handler = this.m_OnStg200xDataHandler;
            if (handler != null)
            {
                handler.Invoke(trigger);
            }
        }
        
        /// <summary>
        /// pThis is ignored; with no subscribers, nothing happens.
        /// </summary>
        private void Stg200xErrorHandlerCallback(IntPtr pThis)
        {
            OnStg200xErrorHandler handler = this.m_OnStg200xErrorHandler;
            if (handler != null)
            {
                handler.Invoke();
            }
        }
        
        private void Cleanup()
        {
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            if (disposing)
            {
                // Because of the finally block, base.Dispose(true) runs even if Cleanup throws.
                try
                {
                    this.Cleanup();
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
        
        // Handles OnStg200xDataHandler events
        public event OnStg200xDataHandler OnStg200xDataHandlerEvent
        {
            // Synchronized locks on this instance, so concurrent add and remove calls cannot lose
            // each other's handlers.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_OnStg200xDataHandler = (OnStg200xDataHandler) Delegate.Combine(this.m_OnStg200xDataHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_OnStg200xDataHandler = (OnStg200xDataHandler) Delegate.Remove(this.m_OnStg200xDataHandler, value);
                GC.KeepAlive(this);
            }
        }
        
        // Handles OnStg200xErrorHandler events
        public event OnStg200xErrorHandler OnStg200xErrorHandlerEvent
        {
            // Same instance lock as the data event, for the error handler field.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                this.m_OnStg200xErrorHandler = (OnStg200xErrorHandler) Delegate.Combine(this.m_OnStg200xErrorHandler, value);
                GC.KeepAlive(this);
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                this.m_OnStg200xErrorHandler = (OnStg200xErrorHandler) Delegate.Remove(this.m_OnStg200xErrorHandler, value);
                GC.KeepAlive(this);
            }
        }
        
        // Fields
        private OnStg200xDataHandler m_OnStg200xDataHandler;
        private OnStg200xErrorHandler m_OnStg200xErrorHandler;
        private unsafe CStg200xStreaming* m_pDevice;
        private OnStg200xDataHandlerCallback Stg200xDataHandlerCallbackDelegate;
        private OnStg200xErrorHandlerCallback Stg200xErrorHandlerCallbackDelegate;
    }
}
