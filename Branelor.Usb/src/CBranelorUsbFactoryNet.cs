/*
 * Wraps a native CBranelorUsbFactory that the constructor builds on the device of the CBelneVia
 * base and stores in pFactory, which every other member uses. It reads and rescans headstage
 * slots, reads and selects multiboot images, lists firmware destinations, cold-starts them and
 * loads firmware files. All UpdateFirmware and LoadUserFirmware overloads end in the
 * seven-argument UpdateFirmware, which stores the caller's delegates in fields and gives native
 * code function pointers to two private callbacks that forward to them. Static fields hold a fixed
 * data address and offsets beneath it.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Branelor.Usb;

namespace Branelor.Usb
{
	public partial class CBranelorUsbFactoryNet : CBelneVia
	{
		static CBranelorUsbFactoryNet()
		{
			// Each offset is added to this address, e.g. 0x40037E00 + 0x08 = 0x40037E08 for the
			// version offset; the three image offsets lie 0x20 (32) bytes apart. The fields are
			// public and not readonly, so other code can change them.
			FX3BRANELORDataAddress = 0x40037E00u;
			FX3BRANELORDataRevisionOffset = 0x00u;
			FX3BRANELORDataDeviceIdOffset = 0x04u;
			FX3BRANELORDataVersionOffset = 0x08u;
			FX3BRANELORDataIFB2ImageOffset = 0x0Cu;
			FX3BRANELORDataIFB1ImageOffset = 0x2Cu;
			FX3BRANELORDataSCU2USBImageOffset = 0x4Cu;
		}

		private void DestroyInstance()
		{
		}

		/// <summary>
		/// Size of the native factory object.
		/// </summary>
		private const uint FactorySize = 8u;

		/// <summary>
		/// Creates the native factory on the base device; if its constructor throws, the memory is
		/// freed and the base disposed.
		/// </summary>
		public unsafe CBranelorUsbFactoryNet()
		{
			// failed stays true until pFactory is set, so any throw in between, including from the
			// native constructor, makes the finally dispose the base before the exception leaves
			// the constructor.
			bool failed = true;
			try
			{
				CBranelorUsbFactory* memory = (CBranelorUsbFactory*)Module1.@new(FactorySize);
				bool constructed = false;
				CBranelorUsbFactory* factory;
				try
				{
					// When the allocation returns null the native constructor is skipped and
					// pFactory ends up null without an exception.
					if (memory != null)
					{
						factory = Module1.constructBranelorUsbFactory(memory, base.m_pDevice);
						constructed = true;
					}
					else
					{
						factory = null;
						constructed = true;
					}
				}
				finally
				{
					// Frees the raw block only when the native constructor threw; after success
					// the block stays in use as the factory.
					if (!constructed)
						Module1.delete(memory, FactorySize);
				}
				this.pFactory = factory;
				failed = false;
			}
			finally
			{
				if (failed)
					base.Dispose(true);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool GetHeadstageActive(uint headstage)
		{
			bool active;
			ThrowCUsbExceptionNetOnError(Module1.getBranelorUsbFactory_HeadstageActive(this.pFactory, headstage, &active));
			GC.KeepAlive(this);
			return active;
		}

		public unsafe HeadstageIdEnumNet GetHeadstageID(uint headstage)
		{
			int id;
			// The int from native code is cast to HeadstageIdEnumNet without a range check, so an
			// unknown id comes through as an unnamed enum value.
			ThrowCUsbExceptionNetOnError(Module1.getBranelorUsbFactory_HeadstageId(this.pFactory, headstage, &id));
			GC.KeepAlive(this);
			return (HeadstageIdEnumNet)id;
		}

		/// <summary>
		/// Re-reads which headstage sits in the slot.
		/// </summary>
		public unsafe void RescanHeadstage(uint headstage)
		{
			ThrowCUsbExceptionNetOnError(Module1.rescanBranelorUsbFactory_Headstage(this.pFactory, headstage));
			GC.KeepAlive(this);
		}

		/// <summary>
		/// Id of the boot image in the slot; "" for an empty slot.
		/// </summary>
		public unsafe string MultibootGetImageId(uint index)
		{
			char* id;
			ThrowCUsbExceptionNetOnError(Module1.getBranelorUsbFactory_MultibootImageId(this.pFactory, index, &id));
			GC.KeepAlive(this);
			// new string(char*) copies characters from native memory up to the first null
			// character.
			return new string(id);
		}

		public unsafe uint MultibootGetSelectedImage()
		{
			uint index;
			ThrowCUsbExceptionNetOnError(Module1.getBranelorUsbFactory_MultibootSelectedImage(this.pFactory, &index));
			GC.KeepAlive(this);
			return index;
		}

		public unsafe void MultibootSelectImage(uint index)
		{
			ThrowCUsbExceptionNetOnError(Module1.setBranelorUsbFactory_MultibootSelectedImage(this.pFactory, index));
			GC.KeepAlive(this);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool UpdateFirmware(string FirmwareFile, CBranelorUsbListEntryNet listEntry, CFirmwareDestinationNet dest, [MarshalAs(UnmanagedType.U1)] bool SkipWait, uint LockMask)
		{
			// Passes null for both delegates, so native code gets no callback pointers.
			return this.UpdateFirmware(FirmwareFile, listEntry, dest, null, null, SkipWait, LockMask);
		}

		/// <summary>
		/// Loads the file into the destination of the entry's device. The delegates, when given,
		/// receive status text and progress through the private callbacks.
		/// </summary>
		[return: MarshalAs(UnmanagedType.U1)]
		public unsafe bool UpdateFirmware(string FirmwareFile, CBranelorUsbListEntryNet listEntry, CFirmwareDestinationNet Dest, OnUpdateFirmwareStatusChange deleg, OnUpdateFirmwareProgress progress, [MarshalAs(UnmanagedType.U1)] bool SkipWait, uint LockMask)
		{
			// These fields are per instance, so a later call on the same object replaces the
			// handlers the callbacks forward to.
			this.OnUpdateFirmwareStatusChangeEvent = deleg;
			this.OnUpdateFirmwareProgressEvent = progress;
			OnUpdateFirmwareStatusChangeCallback statusCallback = new OnUpdateFirmwareStatusChangeCallback(this.UpdateFirmwareStatusChangeCallback);
			OnUpdateFirmwareProgressCallback progressCallback = new OnUpdateFirmwareProgressCallback(this.UpdateFirmwareProgressCallback);
			// A function pointer is made only for a delegate the caller supplied; a missing
			// delegate passes null instead, so the matching private callback is never handed to
			// native code.
			this.UpdateFirmwareStatusChangePtr = deleg == null ? null : Marshal.GetFunctionPointerForDelegate(statusCallback).ToPointer();
			this.UpdateFirmwareProgressPtr = progress == null ? null : Marshal.GetFunctionPointerForDelegate(progressCallback).ToPointer();
			bool result;
			// fixed pins the string so native code can read its characters in place for the
			// duration of the call.
			fixed (char* file = FirmwareFile)
			{
				result = Module1.updateBranelorUsbFactory_Firmware(this.pFactory, file, listEntry.GetUnManagedPointer(), (CFirmwareDestination)Dest, this.UpdateFirmwareStatusChangePtr, this.UpdateFirmwareProgressPtr, SkipWait, LockMask);
			}
			// Keeps both wrapper delegates reachable until the native call returns, since a
			// pointer from GetFunctionPointerForDelegate stays valid only while its delegate is
			// alive.
			GC.KeepAlive(statusCallback);
			GC.KeepAlive(progressCallback);
			GC.KeepAlive(this);
			return result;
		}

		public unsafe uint GetNumDestinations()
		{
			uint count = Module1.getBranelorUsbFactory_NumDestinations(this.pFactory);
			GC.KeepAlive(this);
			return count;
		}

		public unsafe CFirmwareDestinationNet GetDestination(uint index)
		{
			CFirmwareDestinationNet result = (CFirmwareDestinationNet)Module1.getBranelorUsbFactory_Destination(this.pFactory, index);
			GC.KeepAlive(this);
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool LoadUserFirmware(string FirmwareFile, CBranelorUsbListEntryNet listEntry, uint LockMask)
		{
			// Loads into MCU1 with SkipWait true and the given LockMask; the overload below uses
			// uint.MaxValue, all 32 bits set.
			return this.UpdateFirmware(FirmwareFile, listEntry, CFirmwareDestinationNet.MCU1, true, LockMask);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool LoadUserFirmware(string FirmwareFile, CBranelorUsbListEntryNet listEntry)
		{
			return this.UpdateFirmware(FirmwareFile, listEntry, CFirmwareDestinationNet.MCU1, true, uint.MaxValue);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool UpdateFirmware(string FirmwareFile, CBranelorUsbListEntryNet listEntry, CFirmwareDestinationNet dest, [MarshalAs(UnmanagedType.U1)] bool SkipWait)
		{
			return this.UpdateFirmware(FirmwareFile, listEntry, dest, SkipWait, uint.MaxValue);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool UpdateFirmware(string FirmwareFile, CBranelorUsbListEntryNet listEntry, CFirmwareDestinationNet dest)
		{
			// Defaults here are SkipWait false, LockMask uint.MaxValue and no callbacks.
			return this.UpdateFirmware(FirmwareFile, listEntry, dest, false, uint.MaxValue);
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool UpdateFirmware(string FirmwareFile, CBranelorUsbListEntryNet listEntry, CFirmwareDestinationNet Dest, OnUpdateFirmwareStatusChange deleg, OnUpdateFirmwareProgress progress, [MarshalAs(UnmanagedType.U1)] bool SkipWait)
		{
			return this.UpdateFirmware(FirmwareFile, listEntry, Dest, deleg, progress, SkipWait, uint.MaxValue);
		}

		public unsafe uint Coldstart(CFirmwareDestinationNet dest)
		{
			// The native result is returned as is rather than passed to
			// ThrowCUsbExceptionNetOnError, as in GetNumDestinations and GetDestination.
			uint result = Module1.coldstartBranelorUsbFactory_Destination(this.pFactory, (CFirmwareDestination)dest);
			GC.KeepAlive(this);
			return result;
		}

		private void UpdateFirmwareStatusChangeCallback(IntPtr pThis, IntPtr msg)
		{
			// pThis is ignored; msg is read as a null-terminated ANSI string before it reaches the
			// caller's status delegate.
			string message = Marshal.PtrToStringAnsi(msg);
			this.OnUpdateFirmwareStatusChangeEvent(message);
			GC.KeepAlive(this);
		}

		private void UpdateFirmwareProgressCallback(IntPtr pThis, int progress)
		{
			this.OnUpdateFirmwareProgressEvent(progress);
			GC.KeepAlive(this);
		}

		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			// The finally still runs after the return, so base.Dispose(true) happens once;
			// base.Dispose(false) only when disposing is false.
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

		public static uint FX3BRANELORDataAddress;

		public static uint FX3BRANELORDataRevisionOffset;

		public static uint FX3BRANELORDataDeviceIdOffset;

		public static uint FX3BRANELORDataVersionOffset;

		public static uint FX3BRANELORDataIFB2ImageOffset;

		public static uint FX3BRANELORDataIFB1ImageOffset;

		public static uint FX3BRANELORDataSCU2USBImageOffset;

		/// <summary>
		/// Set once by the constructor; null if the allocation returned null.
		/// </summary>
		private unsafe CBranelorUsbFactory* pFactory;

		/// <summary>
		/// Function pointers last handed to native code, null for a callback the caller did not
		/// supply.
		/// </summary>
		private unsafe void* UpdateFirmwareStatusChangePtr;

		private unsafe void* UpdateFirmwareProgressPtr;

		private OnUpdateFirmwareStatusChange OnUpdateFirmwareStatusChangeEvent;

		private OnUpdateFirmwareProgress OnUpdateFirmwareProgressEvent;
	}
}
