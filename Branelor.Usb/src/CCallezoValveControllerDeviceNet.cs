/*
 * Turns device-state notifications from the base class into one typed .NET event per
 * valve-controller query. It also decodes the valve board revision number into a readable label.
 * The first subscription to any event calls AddDeviceStateEvent, which attaches DispatchDelegate
 * to the inherited BranelorUsbDeviceStateEvent once. After that, each incoming usbSetupPacket_t
 * with bRequest 0x4A reaches DispatchDelegate, which picks a case from wValue. For each case, it
 * reads the current value through the matching getter and passes it to the raise_ method, with
 * wIndex used as the valve, port or table number. The device is queried only when that event has
 * at least one handler. Dispose forwards both disposal paths to the base class.
 */
using System;
using System.Collections.Generic;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;

namespace Branelor.Usb //DLL 用的命名空间
{
    public partial class CCallezoValveControllerDeviceNet : CBranelorUsbDeviceStatePushNet
    {

        /// <summary>
        /// Starts false and is set once by AddDeviceStateEvent; nothing in this class resets it, so
        /// DispatchDelegate stays attached for the life of the object even after every handler has
        /// been removed.
        /// </summary>
        bool addDeviceStateEvent;
        /// <summary>
        /// Every add accessor below calls this before combining its handler, so whichever event is
        /// subscribed first attaches DispatchDelegate, and later calls return without adding a
        /// second copy that would dispatch each packet twice.
        /// </summary>
        void AddDeviceStateEvent() //确保只有用户监听 OnBranelorUsbDeviceState 时, 才增加 CBranelorUsbDeviceStatePushNet 的 OnBranelorUsbDeviceState 事件的处理。
        {
            if (!addDeviceStateEvent)
            {
                this.BranelorUsbDeviceStateEvent += new OnBranelorUsbDeviceState(this.DispatchDelegate);
                // Set only after the base handler is attached, so a throw from the += leaves the
                // flag false and the next add tries again.
                addDeviceStateEvent = true;
            }
        }

        /// <summary>
        /// Raised for wValue 0x2001 with the valve number from wIndex and the int returned by
        /// GetValveActive for that valve.
        /// </summary>
        public delegate void OnGetValveActive(ushort valve, int valveActive);
        /// <summary>
        /// Null until the first add; Delegate.Remove returns null when the last handler goes, which
        /// is what the null checks in the raise method and in DispatchDelegate rely on.
        /// </summary>
        private OnGetValveActive GetValveActiveDelegate;
        public event OnGetValveActive GetValveActiveEvent
        {
            add
            {
                // Hooks the base notification before storing the handler, so a handler is never
                // stored while no packets are being routed here.
                AddDeviceStateEvent();
                // Delegate.Combine with a null first argument returns the new handler alone;
                // adding the same handler twice puts it in the list twice, so it runs twice per
                // notification.
                GetValveActiveDelegate = (OnGetValveActive)Delegate.Combine(GetValveActiveDelegate, value);
                // GC.KeepAlive keeps this instance reachable until this point, so it cannot be
                // finalized while the accessor is still running.
                GC.KeepAlive(this);
            }
            remove
            {
                // Delegate.Remove drops the last matching entry only; removing a handler that was
                // never added leaves the list unchanged.
                GetValveActiveDelegate = (OnGetValveActive)Delegate.Remove(GetValveActiveDelegate, value);
                GC.KeepAlive(this);
            }
        }
        /// <summary>
        /// Public, so callers can also raise the event directly without a device packet. If a
        /// handler throws, the handlers after it in the list do not run and the exception reaches
        /// the caller, which is DispatchDelegate when the event was triggered by the device.
        /// </summary>
        public void raise_GetValveActiveEvent(ushort valve, int valveActive)
        {
            // With no subscribers this does nothing.
            if (GetValveActiveDelegate != null)
            {
                GetValveActiveDelegate(valve, valveActive);
            }
            // Runs after every handler has returned, keeping the instance alive for the whole
            // invocation.
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Raised for wValue 0x2004 with the valve from wIndex and the result of
        /// GetValveManualState; the add, remove and raise members follow the same pattern as
        /// GetValveActiveEvent.
        /// </summary>
        public delegate void OnGetValveManualState(ushort valve, int valveManualState);
        private OnGetValveManualState GetValveManualStateDelegate;
        public event OnGetValveManualState GetValveManualStateEvent
        {
            add
            {
                AddDeviceStateEvent();
                GetValveManualStateDelegate = (OnGetValveManualState)Delegate.Combine(GetValveManualStateDelegate, value);
                GC.KeepAlive(this);
            }
            remove
            {
                GetValveManualStateDelegate = (OnGetValveManualState)Delegate.Remove(GetValveManualStateDelegate, value);
                GC.KeepAlive(this);
            }
        }
        public void raise_GetValveManualStateEvent(ushort valve, int valveManualState)
        {
            if (GetValveManualStateDelegate != null)
            {
                GetValveManualStateDelegate(valve, valveManualState);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Raised for wValue 0x2006 with the valve from wIndex and the group number returned by
        /// GetValveManualGroup.
        /// </summary>
        public delegate void OnGetValveManualGroup(ushort valve, int valveManualGroup);
        private OnGetValveManualGroup GetValveManualGroupDelegate;
        public event OnGetValveManualGroup GetValveManualGroupEvent
        {
            add
            {
                AddDeviceStateEvent();
                GetValveManualGroupDelegate = (OnGetValveManualGroup)Delegate.Combine(GetValveManualGroupDelegate, value);
                GC.KeepAlive(this);
            }
            remove
            {
                GetValveManualGroupDelegate = (OnGetValveManualGroup)Delegate.Remove(GetValveManualGroupDelegate, value);
                GC.KeepAlive(this);
            }
        }
        public void raise_GetValveManualGroupEvent(ushort valve, int valveManualGroup)
        {
            if (GetValveManualGroupDelegate != null)
            {
                GetValveManualGroupDelegate(valve, valveManualGroup);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Raised for wValue 0x2002; the mode arrives as WvcValveModeEnumNet exactly as
        /// GetValveMode returns it, with no range check here.
        /// </summary>
        public delegate void OnGetValveMode(ushort valve, WvcValveModeEnumNet ValveMode);
        private OnGetValveMode GetValveModeDelegate;
        public event OnGetValveMode GetValveModeEvent
        {
            add
            {
                AddDeviceStateEvent();
                GetValveModeDelegate = (OnGetValveMode)Delegate.Combine(GetValveModeDelegate, value);
                GC.KeepAlive(this);
            }
            remove
            {
                GetValveModeDelegate = (OnGetValveMode)Delegate.Remove(GetValveModeDelegate, value);
                GC.KeepAlive(this);
            }
        }
        public void raise_GetValveModeEvent(ushort valve, WvcValveModeEnumNet ValveMode)
        {
            if (GetValveModeDelegate != null)
            {
                GetValveModeDelegate(valve, ValveMode);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Raised for wValue 0x2008 with the valve from wIndex and the value GetAnalogThresholdLow
        /// returns for it.
        /// </summary>
        public delegate void OnGetAnalogThresholdLow(ushort valve, int threshold);
        private OnGetAnalogThresholdLow GetAnalogThresholdLowDelegate;
        public event OnGetAnalogThresholdLow GetAnalogThresholdLowEvent
        {
            add
            {
                AddDeviceStateEvent();
                GetAnalogThresholdLowDelegate = (OnGetAnalogThresholdLow)Delegate.Combine(GetAnalogThresholdLowDelegate, value);
                GC.KeepAlive(this);
            }
            remove
            {
                GetAnalogThresholdLowDelegate = (OnGetAnalogThresholdLow)Delegate.Remove(GetAnalogThresholdLowDelegate, value);
                GC.KeepAlive(this);
            }
        }
        public void raise_GetAnalogThresholdLowEvent(ushort valve, int threshold)
        {
            if (GetAnalogThresholdLowDelegate != null)
            {
                GetAnalogThresholdLowDelegate(valve, threshold);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Raised for wValue 0x2009; it is paired with the low-threshold event but uses a separate
        /// handler list, so each must be subscribed to on its own.
        /// </summary>
        public delegate void OnGetAnalogThresholdHigh(ushort valve, int threshold);
        private OnGetAnalogThresholdHigh GetAnalogThresholdHighDelegate;
        public event OnGetAnalogThresholdHigh GetAnalogThresholdHighEvent
        {
            add
            {
                AddDeviceStateEvent();
                GetAnalogThresholdHighDelegate = (OnGetAnalogThresholdHigh)Delegate.Combine(GetAnalogThresholdHighDelegate, value);
                GC.KeepAlive(this);
            }
            remove
            {
                GetAnalogThresholdHighDelegate = (OnGetAnalogThresholdHigh)Delegate.Remove(GetAnalogThresholdHighDelegate, value);
                GC.KeepAlive(this);
            }
        }
        public void raise_GetAnalogThresholdHighEvent(ushort valve, int threshold)
        {
            if (GetAnalogThresholdHighDelegate != null)
            {
                GetAnalogThresholdHighDelegate(valve, threshold);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Raised for wValue 0x2010; the first argument is a port number taken from wIndex, not a
        /// valve.
        /// </summary>
        public delegate void OnGetDigitalPortDirection(ushort port, PortDirectionEnumNet direction);
        private OnGetDigitalPortDirection GetDigitalPortDirectionDelegate;
        public event OnGetDigitalPortDirection GetDigitalPortDirectionEvent
        {
            add
            {
                AddDeviceStateEvent();
                GetDigitalPortDirectionDelegate = (OnGetDigitalPortDirection)Delegate.Combine(GetDigitalPortDirectionDelegate, value);
                GC.KeepAlive(this);
            }
            remove
            {
                GetDigitalPortDirectionDelegate = (OnGetDigitalPortDirection)Delegate.Remove(GetDigitalPortDirectionDelegate, value);
                GC.KeepAlive(this);
            }
        }
        public void raise_GetDigitalPortDirectionEvent(ushort port, PortDirectionEnumNet direction)
        {
            if (GetDigitalPortDirectionDelegate != null)
            {
                GetDigitalPortDirectionDelegate(port, direction);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// MarshalAs U1 declares the bool as a one-byte value for when the delegate is marshaled to
        /// native code. Raised for wValue 0x2011 with the result of IsValveDigitalInInverted.
        /// </summary>
        public delegate void OnIsValveDigitalInInverted(ushort valve, [MarshalAs(UnmanagedType.U1)] bool isInverted);
        private OnIsValveDigitalInInverted IsValveDigitalInInvertedDelegate;
        public event OnIsValveDigitalInInverted IsValveDigitalInInvertedEvent
        {
            add
            {
                AddDeviceStateEvent();
                IsValveDigitalInInvertedDelegate = (OnIsValveDigitalInInverted)Delegate.Combine(IsValveDigitalInInvertedDelegate, value);
                GC.KeepAlive(this);
            }
            remove
            {
                IsValveDigitalInInvertedDelegate = (OnIsValveDigitalInInverted)Delegate.Remove(IsValveDigitalInInvertedDelegate, value);
                GC.KeepAlive(this);
            }
        }
        public void raise_IsValveDigitalInInvertedEvent(ushort valve, [MarshalAs(UnmanagedType.U1)] bool isInverted)
        {
            if (IsValveDigitalInInvertedDelegate != null)
            {
                IsValveDigitalInInvertedDelegate(valve, isInverted);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Raised for wValue 0x2012; the valve comes from the 16-bit wIndex while the port reported
        /// by GetValveDigitalInPort is a uint.
        /// </summary>
        public delegate void OnGetValveDigitalInPort(ushort valve, uint digitalInPort);
        private OnGetValveDigitalInPort GetValveDigitalInPortDelegate;
        public event OnGetValveDigitalInPort GetValveDigitalInPortEvent
        {
            add
            {
                AddDeviceStateEvent();
                GetValveDigitalInPortDelegate = (OnGetValveDigitalInPort)Delegate.Combine(GetValveDigitalInPortDelegate, value);
                GC.KeepAlive(this);
            }
            remove
            {
                GetValveDigitalInPortDelegate = (OnGetValveDigitalInPort)Delegate.Remove(GetValveDigitalInPortDelegate, value);
                GC.KeepAlive(this);
            }
        }
        public void raise_GetValveDigitalInPortEvent(ushort valve, uint digitalInPort)
        {
            if (GetValveDigitalInPortDelegate != null)
            {
                GetValveDigitalInPortDelegate(valve, digitalInPort);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Raised for wValue 0x2013, keyed by a digital output port taken from wIndex rather than
        /// by a valve.
        /// </summary>
        public delegate void OnIsDigitalOutPortInverted(ushort digitalOutPort, [MarshalAs(UnmanagedType.U1)] bool isInverted);
        private OnIsDigitalOutPortInverted IsDigitalOutPortInvertedDelegate;
        public event OnIsDigitalOutPortInverted IsDigitalOutPortInvertedEvent
        {
            add
            {
                AddDeviceStateEvent();
                IsDigitalOutPortInvertedDelegate = (OnIsDigitalOutPortInverted)Delegate.Combine(IsDigitalOutPortInvertedDelegate, value);
                GC.KeepAlive(this);
            }
            remove
            {
                IsDigitalOutPortInvertedDelegate = (OnIsDigitalOutPortInverted)Delegate.Remove(IsDigitalOutPortInvertedDelegate, value);
                GC.KeepAlive(this);
            }
        }
        public void raise_IsDigitalOutPortInvertedEvent(ushort digitalOutPort, [MarshalAs(UnmanagedType.U1)] bool isInverted)
        {
            if (IsDigitalOutPortInvertedDelegate != null)
            {
                IsDigitalOutPortInvertedDelegate(digitalOutPort, isInverted);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Raised for wValue 0x2014. This is the reverse of GetValveDigitalInPortEvent: the output
        /// port comes from wIndex and the valve is the uint returned by GetDigitalOutPortValve.
        /// </summary>
        public delegate void OnGetDigitalOutPortValve(ushort digitalOutPort, uint valve);
        private OnGetDigitalOutPortValve GetDigitalOutPortValveDelegate;
        public event OnGetDigitalOutPortValve GetDigitalOutPortValveEvent
        {
            add
            {
                AddDeviceStateEvent();
                GetDigitalOutPortValveDelegate = (OnGetDigitalOutPortValve)Delegate.Combine(GetDigitalOutPortValveDelegate, value);
                GC.KeepAlive(this);
            }
            remove
            {
                GetDigitalOutPortValveDelegate = (OnGetDigitalOutPortValve)Delegate.Remove(GetDigitalOutPortValveDelegate, value);
                GC.KeepAlive(this);
            }
        }
        public void raise_GetDigitalOutPortValveEvent(ushort digitalOutPort, uint valve)
        {
            if (GetDigitalOutPortValveDelegate != null)
            {
                GetDigitalOutPortValveDelegate(digitalOutPort, valve);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Raised for wValue 0x2020 with the open state from IsValveOpen; the separate digital-mode
        /// and analog-mode events below use their own getters.
        /// </summary>
        public delegate void OnIsValveOpen(ushort valve, [MarshalAs(UnmanagedType.U1)] bool valveOpen);
        private OnIsValveOpen IsValveOpenDelegate;
        public event OnIsValveOpen IsValveOpenEvent
        {
            add
            {
                AddDeviceStateEvent();
                IsValveOpenDelegate = (OnIsValveOpen)Delegate.Combine(IsValveOpenDelegate, value);
                GC.KeepAlive(this);
            }
            remove
            {
                IsValveOpenDelegate = (OnIsValveOpen)Delegate.Remove(IsValveOpenDelegate, value);
                GC.KeepAlive(this);
            }
        }
        public void raise_IsValveOpenEvent(ushort valve, [MarshalAs(UnmanagedType.U1)] bool valveOpen)
        {
            if (IsValveOpenDelegate != null)
            {
                IsValveOpenDelegate(valve, valveOpen);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Raised for wValue 0x2021 with the result of IsValveOpenInDigitalMode for the valve in
        /// wIndex.
        /// </summary>
        public delegate void OnIsValveOpenInDigitalMode(ushort valve, [MarshalAs(UnmanagedType.U1)] bool valveOpen);
        private OnIsValveOpenInDigitalMode IsValveOpenInDigitalModeDelegate;
        public event OnIsValveOpenInDigitalMode IsValveOpenInDigitalModeEvent
        {
            add
            {
                AddDeviceStateEvent();
                IsValveOpenInDigitalModeDelegate = (OnIsValveOpenInDigitalMode)Delegate.Combine(IsValveOpenInDigitalModeDelegate, value);
                GC.KeepAlive(this);
            }
            remove
            {
                IsValveOpenInDigitalModeDelegate = (OnIsValveOpenInDigitalMode)Delegate.Remove(IsValveOpenInDigitalModeDelegate, value);
                GC.KeepAlive(this);
            }
        }
        public void raise_IsValveOpenInDigitalModeEvent(ushort valve, [MarshalAs(UnmanagedType.U1)] bool valveOpen)
        {
            if (IsValveOpenInDigitalModeDelegate != null)
            {
                IsValveOpenInDigitalModeDelegate(valve, valveOpen);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Raised for wValue 0x2022 with the result of IsValveOpenInAnalogMode for the valve in
        /// wIndex.
        /// </summary>
        public delegate void OnIsValveOpenInAnalogMode(ushort valve, [MarshalAs(UnmanagedType.U1)] bool valveOpen);
        private OnIsValveOpenInAnalogMode IsValveOpenInAnalogModeDelegate;
        public event OnIsValveOpenInAnalogMode IsValveOpenInAnalogModeEvent
        {
            add
            {
                AddDeviceStateEvent();
                IsValveOpenInAnalogModeDelegate = (OnIsValveOpenInAnalogMode)Delegate.Combine(IsValveOpenInAnalogModeDelegate, value);
                GC.KeepAlive(this);
            }
            remove
            {
                IsValveOpenInAnalogModeDelegate = (OnIsValveOpenInAnalogMode)Delegate.Remove(IsValveOpenInAnalogModeDelegate, value);
                GC.KeepAlive(this);
            }
        }
        public void raise_IsValveOpenInAnalogModeEvent(ushort valve, [MarshalAs(UnmanagedType.U1)] bool valveOpen)
        {
            if (IsValveOpenInAnalogModeDelegate != null)
            {
                IsValveOpenInAnalogModeDelegate(valve, valveOpen);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Raised for wValue 0x2023; it carries no index because GetAnalogVoltage takes no
        /// argument, and the value is passed on unscaled.
        /// </summary>
        public delegate void OnGetAnalogVoltage(int voltage);
        private OnGetAnalogVoltage GetAnalogVoltageDelegate;
        public event OnGetAnalogVoltage GetAnalogVoltageEvent
        {
            add
            {
                AddDeviceStateEvent();
                GetAnalogVoltageDelegate = (OnGetAnalogVoltage)Delegate.Combine(GetAnalogVoltageDelegate, value);
                GC.KeepAlive(this);
            }
            remove
            {
                GetAnalogVoltageDelegate = (OnGetAnalogVoltage)Delegate.Remove(GetAnalogVoltageDelegate, value);
                GC.KeepAlive(this);
            }
        }
        public void raise_GetAnalogVoltageEvent(int voltage)
        {
            if (GetAnalogVoltageDelegate != null)
            {
                GetAnalogVoltageDelegate(voltage);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Raised for wValue 0x2035 with only the table number from wIndex; unlike the other
        /// events, no getter is called before raising it.
        /// </summary>
        public delegate void OnTableEntryChanged(ushort tableNumber);
        private OnTableEntryChanged TableEntryChangedDelegate;
        public event OnTableEntryChanged TableEntryChangedEvent
        {
            add
            {
                AddDeviceStateEvent();
                TableEntryChangedDelegate = (OnTableEntryChanged)Delegate.Combine(TableEntryChangedDelegate, value);
                GC.KeepAlive(this);
            }
            remove
            {
                TableEntryChangedDelegate = (OnTableEntryChanged)Delegate.Remove(TableEntryChangedDelegate, value);
                GC.KeepAlive(this);
            }
        }
        public void raise_TableEntryChangedEvent(ushort tableNumber)
        {
            if (TableEntryChangedDelegate != null)
            {
                TableEntryChangedDelegate(tableNumber);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Raised for wValue 0x2036 with the table number from wIndex and the string
        /// GetTableNamebyIndex returns for it.
        /// </summary>
        public delegate void OnGetTableNamebyIndex(ushort tableNumber, string tableName);
        private OnGetTableNamebyIndex GetTableNamebyIndexDelegate;
        public event OnGetTableNamebyIndex GetTableNamebyIndexEvent
        {
            add
            {
                AddDeviceStateEvent();
                GetTableNamebyIndexDelegate = (OnGetTableNamebyIndex)Delegate.Combine(GetTableNamebyIndexDelegate, value);
                GC.KeepAlive(this);
            }
            remove
            {
                GetTableNamebyIndexDelegate = (OnGetTableNamebyIndex)Delegate.Remove(GetTableNamebyIndexDelegate, value);
                GC.KeepAlive(this);
            }
        }
        public void raise_GetTableNamebyIndexEvent(ushort tableNumber, string tableName)
        {
            if (GetTableNamebyIndexDelegate != null)
            {
                GetTableNamebyIndexDelegate(tableNumber, tableName);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Raised for wValue 0x2038; the table number comes from GetActiveRunningTableNumber as a
        /// uint, not from wIndex.
        /// </summary>
        public delegate void OnGetActiveRunningTableNumber(uint tableNumber);
        private OnGetActiveRunningTableNumber GetActiveRunningTableNumberDelegate;
        public event OnGetActiveRunningTableNumber GetActiveRunningTableNumberEvent
        {
            add
            {
                AddDeviceStateEvent();
                GetActiveRunningTableNumberDelegate = (OnGetActiveRunningTableNumber)Delegate.Combine(GetActiveRunningTableNumberDelegate, value);
                GC.KeepAlive(this);
            }
            remove
            {
                GetActiveRunningTableNumberDelegate = (OnGetActiveRunningTableNumber)Delegate.Remove(GetActiveRunningTableNumberDelegate, value);
                GC.KeepAlive(this);
            }
        }
        public void raise_GetActiveRunningTableNumberEvent(uint tableNumber)
        {
            if (GetActiveRunningTableNumberDelegate != null)
            {
                GetActiveRunningTableNumberDelegate(tableNumber);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Raised for wValue 0x2058 with the count returned by GetCurrentNumberOfValves; wIndex is
        /// ignored.
        /// </summary>
        public delegate void OnGetCurrentNumberOfValves(Int32 numberOfValves);
        private OnGetCurrentNumberOfValves GetCurrentNumberOfValvesDelegate;
        public event OnGetCurrentNumberOfValves GetCurrentNumberOfValvesEvent
        {
            add
            {
                AddDeviceStateEvent();
                GetCurrentNumberOfValvesDelegate = (OnGetCurrentNumberOfValves)Delegate.Combine(GetCurrentNumberOfValvesDelegate, value);
                GC.KeepAlive(this);
            }
            remove
            {
                GetCurrentNumberOfValvesDelegate = (OnGetCurrentNumberOfValves)Delegate.Remove(GetCurrentNumberOfValvesDelegate, value);
                GC.KeepAlive(this);
            }
        }
        public void raise_GetCurrentNumberOfValvesEvent(Int32 numberOfValves)
        {
            if (GetCurrentNumberOfValvesDelegate != null)
            {
                GetCurrentNumberOfValvesDelegate(numberOfValves);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Raised for wValue 0x2060 with the raw revision number; GetValveBoardRevisionString below
        /// turns the same number into text.
        /// </summary>
        public delegate void OnGetValveBoardRevision(uint revision);
        private OnGetValveBoardRevision GetValveBoardRevisionDelegate;
        public event OnGetValveBoardRevision GetValveBoardRevisionEvent
        {
            add
            {
                AddDeviceStateEvent();
                GetValveBoardRevisionDelegate = (OnGetValveBoardRevision)Delegate.Combine(GetValveBoardRevisionDelegate, value);
                GC.KeepAlive(this);
            }
            remove
            {
                GetValveBoardRevisionDelegate = (OnGetValveBoardRevision)Delegate.Remove(GetValveBoardRevisionDelegate, value);
                GC.KeepAlive(this);
            }
        }
        public void raise_GetValveBoardRevisionEvent(uint revision)
        {
            if (GetValveBoardRevisionDelegate != null)
            {
                GetValveBoardRevisionDelegate(revision);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Raised for wValue 0x2061 with the result of GetValveLedOn; there is no valve argument.
        /// </summary>
        public delegate void OnGetValveLedOn([MarshalAs(UnmanagedType.U1)] bool ledon);
        private OnGetValveLedOn GetValveLedOnDelegate;
        public event OnGetValveLedOn GetValveLedOnEvent
        {
            add
            {
                AddDeviceStateEvent();
                GetValveLedOnDelegate = (OnGetValveLedOn)Delegate.Combine(GetValveLedOnDelegate, value);
                GC.KeepAlive(this);
            }
            remove
            {
                GetValveLedOnDelegate = (OnGetValveLedOn)Delegate.Remove(GetValveLedOnDelegate, value);
                GC.KeepAlive(this);
            }
        }
        public void raise_GetValveLedOnEvent([MarshalAs(UnmanagedType.U1)] bool ledon)
        {
            if (GetValveLedOnDelegate != null)
            {
                GetValveLedOnDelegate(ledon);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Raised for wValue 0x2081 with the WvcDisplayModeEnumNet returned by GetDisplayMode.
        /// </summary>
        public delegate void OnGetDisplayMode(WvcDisplayModeEnumNet DisplayMode);
        private OnGetDisplayMode GetDisplayModeDelegate;
        public event OnGetDisplayMode GetDisplayModeEvent
        {
            add
            {
                AddDeviceStateEvent();
                GetDisplayModeDelegate = (OnGetDisplayMode)Delegate.Combine(GetDisplayModeDelegate, value);
                GC.KeepAlive(this);
            }
            remove
            {
                GetDisplayModeDelegate = (OnGetDisplayMode)Delegate.Remove(GetDisplayModeDelegate, value);
                GC.KeepAlive(this);
            }
        }
        public void raise_GetDisplayModeEvent(WvcDisplayModeEnumNet DisplayMode)
        {
            if (GetDisplayModeDelegate != null)
            {
                GetDisplayModeDelegate(DisplayMode);
            }
            GC.KeepAlive(this);
        }

        /// <summary>
        /// Labels the valve board from its revision number. The top bit is checked first, then
        /// values below 0x10 are classified by their two lowest bits, and 0x10 is matched on its
        /// own.
        /// </summary>
        public String GetValveBoardRevisionString()
        {
            // Calls GetValveBoardRevision on every call; nothing is cached in this class.
            UInt32 revNumber = this.GetValveBoardRevision();
            // A set top bit means no valves are connected, whatever the lower bits hold; for
            // example, 0x80000005 returns "No Valves connected".
            if ((revNumber & 0x80000000) == 0)
            {
                // Only 0x0 to 0xF are decoded by type; the upper bits of such values are ignored.
                if (revNumber < 0x10)
                {
                    // Masks the two lowest bits, giving 0 to 3; for example, 0x6 gives 6 & 3 = 2,
                    // which is "Pinch Valves", and 0x3 gives 3, which falls to the unknown branch.
                    uint type = (revNumber & 0x3);
                    if (type == 1)
                    {
                        return "Mini Valves";
                    }
                    else if (type == 2)
                    {
                        return "Pinch Valves";
                    }
                    else if (type == 0)
                    {
                        return "PTFE Valves";
                    }
                    else
                    {
                        return "Unkown Type";
                    }
                }
                else if (revNumber == 0x10)
                {
                    // Exactly 0x10 is reported as the tester board.
                    return "Device Tester";
                }
                else
                {
                    // Any value from 0x11 to 0x7FFFFFFF has no label here.
                    return "Unkown Type";
                }
            }
            else
            {   /* no valves connected */
                return "No Valves connected";
            }
        }

        /// <summary>
        /// Handler attached to the base event by AddDeviceStateEvent. It gets the setup packet of
        /// each device notification and turns it into at most one typed event.
        /// </summary>
        private void DispatchDelegate(usbSetupPacket_t usbRequest)
        {
            // Packets with any other bRequest are ignored here.
            if (usbRequest.bRequest == 0x4A)
            {
                // wValue selects the query the notification refers to; wIndex, where used, carries
                // its valve, port or table number.
                switch (usbRequest.wValue)
                {
                    case 0x2001:
                        // The check comes before the getter so that no device query is made when
                        // nobody listens; raise_ checks again, so a handler removed in between is
                        // simply skipped.
                        if (GetValveActiveDelegate != null)
                        {
                            ushort valve = usbRequest.wIndex;

                            // The getter runs synchronously inside the base event's notification,
                            // so the handler sees the value read at that moment rather than a
                            // value carried in the packet.
                            int valveActive = this.GetValveActive(valve);
                            raise_GetValveActiveEvent(valve, valveActive);
                        }
                        break;
                    case 0x2002:
                        if (GetValveModeDelegate != null)
                        {
                            ushort valve = usbRequest.wIndex;

                            WvcValveModeEnumNet ValveMode = this.GetValveMode(valve);
                            raise_GetValveModeEvent(valve, ValveMode);
                        }
                        break;
                    case 0x2004:
                        if (GetValveManualStateDelegate != null)
                        {
                            ushort valve = usbRequest.wIndex;

                            int valveManualState = this.GetValveManualState(valve);
                            raise_GetValveManualStateEvent(valve, valveManualState);
                        }
                        break;
                    case 0x2006:
                        if (GetValveManualGroupDelegate != null)
                        {
                            ushort valve = usbRequest.wIndex;

                            int valveManualGroup = this.GetValveManualGroup(valve);
                            raise_GetValveManualGroupEvent(valve, valveManualGroup);
                        }
                        break;
                    case 0x2008:
                        if (GetAnalogThresholdLowDelegate != null)
                        {
                            ushort valve = usbRequest.wIndex;

                            int threshold = this.GetAnalogThresholdLow(valve);
                            raise_GetAnalogThresholdLowEvent(valve, threshold);
                        }
                        break;
                    case 0x2009:
                        if (GetAnalogThresholdHighDelegate != null)
                        {
                            ushort valve = usbRequest.wIndex;

                            int threshold = this.GetAnalogThresholdHigh(valve);
                            raise_GetAnalogThresholdHighEvent(valve, threshold);
                        }
                        break;
                    case 0x2010:
                        if (GetDigitalPortDirectionDelegate != null)
                        {
                            // Here wIndex is a digital port, not a valve; it is passed to
                            // GetDigitalPortDirection unchanged.
                            ushort port = usbRequest.wIndex;

                            PortDirectionEnumNet direction = this.GetDigitalPortDirection(port);
                            raise_GetDigitalPortDirectionEvent(port, direction);
                        }
                        break;
                    case 0x2011:
                        if (IsValveDigitalInInvertedDelegate != null)
                        {
                            ushort valve = usbRequest.wIndex;

                            bool isInverted = this.IsValveDigitalInInverted(valve);
                            raise_IsValveDigitalInInvertedEvent(valve, isInverted);
                        }
                        break;
                    case 0x2012:
                        if (GetValveDigitalInPortDelegate != null)
                        {
                            ushort valve = usbRequest.wIndex;

                            uint digitalInPort = this.GetValveDigitalInPort(valve);
                            raise_GetValveDigitalInPortEvent(valve, digitalInPort);
                        }
                        break;
                    case 0x2013:
                        if (IsDigitalOutPortInvertedDelegate != null)
                        {
                            // wIndex is an output port number; the next case uses it the same way
                            // but reports the mapped valve instead.
                            ushort digitalOutPort = usbRequest.wIndex;

                            bool isInverted = this.IsDigitalOutPortInverted(digitalOutPort);
                            raise_IsDigitalOutPortInvertedEvent(digitalOutPort, isInverted);
                        }
                        break;
                    case 0x2014:
                        if (GetDigitalOutPortValveDelegate != null)
                        {
                            // The valve returned is a uint, wider than the ushort index it was
                            // looked up by.
                            ushort digitalOutPort = usbRequest.wIndex;

                            uint valve = this.GetDigitalOutPortValve(digitalOutPort);
                            raise_GetDigitalOutPortValveEvent(digitalOutPort, valve);
                        }
                        break;
                    case 0x2020:
                        if (IsValveOpenDelegate != null)
                        {
                            ushort valve = usbRequest.wIndex;

                            bool valveOpen = this.IsValveOpen(valve);
                            raise_IsValveOpenEvent(valve, valveOpen);
                        }
                        break;
                    case 0x2021:
                        if (IsValveOpenInDigitalModeDelegate != null)
                        {
                            ushort valve = usbRequest.wIndex;

                            bool valveOpen = this.IsValveOpenInDigitalMode(valve);
                            raise_IsValveOpenInDigitalModeEvent(valve, valveOpen);
                        }
                        break;
                    case 0x2022:
                        if (IsValveOpenInAnalogModeDelegate != null)
                        {
                            ushort valve = usbRequest.wIndex;

                            bool valveOpen = this.IsValveOpenInAnalogMode(valve);
                            raise_IsValveOpenInAnalogModeEvent(valve, valveOpen);
                        }
                        break;
                    case 0x2023:
                        if (GetAnalogVoltageDelegate != null)
                        {
                            // This case and the ones from 0x2038 onward do not read wIndex,
                            // because their getters take no argument.
                            Int32 voltage = this.GetAnalogVoltage();
                            raise_GetAnalogVoltageEvent(voltage);
                        }
                        break;
                    case 0x2035:
                        if (TableEntryChangedDelegate != null)
                        {
                            // The table number is forwarded without any device query, so handlers
                            // must call the table getters themselves if they need the entries.
                            ushort tableNumber = usbRequest.wIndex;
                            raise_TableEntryChangedEvent(tableNumber);
                        }
                        break;
                    case 0x2036:
                        if (GetTableNamebyIndexDelegate != null)
                        {
                            ushort tableNumber = usbRequest.wIndex;

                            // The name is read for the same index the notification reported.
                            string tableName = GetTableNamebyIndex(tableNumber);
                            raise_GetTableNamebyIndexEvent(tableNumber, tableName);
                        }
                        break;
                    case 0x2038:
                        if (GetActiveRunningTableNumberDelegate != null)
                        {
                            // Read from the device rather than from the packet, so it reflects
                            // whichever table is running when the packet is handled.
                            uint tableNumber = GetActiveRunningTableNumber();
                            raise_GetActiveRunningTableNumberEvent(tableNumber);
                        }
                        break;
                    case 0x2058:
                        if (GetCurrentNumberOfValvesDelegate != null)
                        {
                            Int32 numberOfValves = GetCurrentNumberOfValves();
                            raise_GetCurrentNumberOfValvesEvent(numberOfValves);
                        }
                        break;
                    case 0x2060:
                        if (GetValveBoardRevisionDelegate != null)
                        {
                            uint revision = GetValveBoardRevision();
                            raise_GetValveBoardRevisionEvent(revision);
                        }
                        break;
                    case 0x2061:
                        if (GetValveLedOnDelegate != null)
                        {
                            bool ledon = GetValveLedOn();
                            raise_GetValveLedOnEvent(ledon);
                        }
                        break;
                    case 0x2081:
                        if (GetDisplayModeDelegate != null)
                        {
                            WvcDisplayModeEnumNet DisplayMode = GetDisplayMode();
                            raise_GetDisplayModeEvent(DisplayMode);
                        }
                        break;
                    // Codes without a case are dropped, including codes that have no matching
                    // event.
                    default:	/* all other requests have no Get... response */
                        break;
                }
                return;
            }
        }

        #region IDisposable 成员

        /// <summary>
        /// HandleProcessCorruptedStateExceptions lets corrupted-state exceptions raised in this
        /// method reach it under .NET Framework rather than bypassing it.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]  // 确保清理
        protected override void Dispose(bool disposing)
        {
            // Both branches put the base call in a finally block after an empty try, so on .NET
            // Framework a thread abort cannot interrupt it partway.
            if (disposing)
                try
                { }
                finally  // 析构函数调用
                {
                    // Explicit Dispose path: the true flag is passed to the base class so it can
                    // release managed resources as well.
                    base.Dispose(true);
                }
            else
                try
                { }
                finally // GC 调用
                {
                    // Finalizer path: false is passed so the base class does not touch other
                    // managed objects, which may already have been collected.
                    base.Dispose(false);
                }
        }
        #endregion

    }
}
