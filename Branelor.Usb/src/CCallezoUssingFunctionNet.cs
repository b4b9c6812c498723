/*
 * Wraps a Ussing clamp function on the base USB function class and adds composite operations built
 * from its per-chamber getters and setters. Offset compensation switches a chamber's clamp mode
 * for a while and polls a finished flag. The wait methods poll calibration status every 200 ms, up
 * to a limit of 300 polls.
 */
using System;
using System.Threading;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Branelor.Usb.DataTypes;

namespace Branelor.Usb
{
	/// <summary>
	/// The object of this class represents a CallezoFunction of a Ussing chamber.
	/// So it is possible to read the data and set the parameters for a Callezo Ussing clamp.
	/// </summary>
	public partial class CCallezoUssingFunctionNet : CBranelorUsbFunctionNet
	{
		public CCallezoUssingFunctionNet(
			CBelneVia mcsusb,
			CBranelorUsbFunctionPointerContainer pCallezoUssingFunctionPointerContainer) :
			base(mcsusb, pCallezoUssingFunctionPointerContainer)
		{
		}

		/// <summary>
		/// Both branches call the base Dispose from finally, so the base release still runs if the
		/// local cleanup step throws.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				try
				{
					DisposeManaged();
				}
				finally
				{
					base.Dispose(true);
				}
			}
			else
			{
				try
				{
					DisposeUnmanaged();
				}
				finally
				{
					base.Dispose(false);
				}
			}
		}

		private void DisposeManaged()
		{
		}

		private void DisposeUnmanaged()
		{
		}

		#region Specific functions
		public void SetPulse(int ChamberId, UssingClampModeEnumNet StgMode, int NumberOfRepetitions, int[] Amplitudes, int[] Durations, int[] PulseMarker)
		{
			SetPulseAmplitudes(ChamberId, StgMode, Amplitudes);
			SetPulseDurations(ChamberId, StgMode, Durations);
			SetPulseRepetitions(ChamberId, StgMode, NumberOfRepetitions);
			SetPulseMarker(ChamberId, StgMode, PulseMarker);
		}

		public void SetHighCurrentMode(int ChamberId)
		{
			SetHighCurrentMode(ChamberId, true);
		}

		public void SetLowCurrentMode(int ChamberId)
		{
			SetHighCurrentMode(ChamberId, false);
		}

		public int[] GetAvailableChambers()
		{
			int slot;
			int count;

			// The array length comes from the available-chamber count. It is filled by scanning
			// slots from 0 up to the hardware slot count, which is re-read on each pass. For
			// example, slots 0 to 3 with slots 1 and 3 available give [1, 3].
			int[] array = new int[GetNumberOfAvailableChambers()];
			count = 0;
			slot = 0;
			if (0 < GetNumberOfHardwareSlotsForChambers())
			{
				do
				{
					if (IsChamberAvailable(slot))
					{
						array[count] = slot;
						count++;
					}
					slot++;
				}
				while (slot < GetNumberOfHardwareSlotsForChambers());
			}
			return array;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool CompensateElectrodeOffset(int ChamberId)
		{
			int attempts;
			if (IsChamberAvailable(ChamberId))
			{
				attempts = 0;
				// The current mode is saved and restored after polling, whether or not
				// compensation finished. An unavailable chamber returns false and its mode is left
				// unchanged.
				UssingClampModeEnumNet clampMode = GetClampMode(ChamberId);
				SetClampMode(ChamberId, UssingClampModeEnumNet.ElectrodeOffset);
				do
				{
					attempts++;
					// Polls every 200 ms for at most 300 attempts, about 60 s. The method returns
					// true only if the loop ends before the count reaches 300.
					Thread.Sleep(200);
				}
				while (!IsElectrodeOffsetCompensationFinished(ChamberId) && attempts < 300);

				SetClampMode(ChamberId, clampMode);
				return attempts < 300;
			}
			return false;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool CompensateInternalOffset(int ChamberId)
		{
			int attempts;
			if (IsChamberAvailable(ChamberId))
			{
				attempts = 0;
				UssingClampModeEnumNet clampMode = GetClampMode(ChamberId);
				// Uses the same save, switch, poll and restore sequence as electrode offset
				// compensation.
				SetClampMode(ChamberId, UssingClampModeEnumNet.InternalOffset);
				do
				{
					attempts++;
					Thread.Sleep(200);
				}
				while (!IsInternalOffsetCompensationFinished(ChamberId) && attempts < 300);

				SetClampMode(ChamberId, clampMode);
				return attempts < 300;
			}
			return false;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool WaitForChamber(int ChamberId)
		{
			int attempts;
			if (IsChamberAvailable(ChamberId))
			{
				attempts = 0;
				do
				{
					attempts++;
					// The first status check comes only after one 200 ms sleep.
					Thread.Sleep(200);
				}
				while (!IsInternalCalibrationFinished(ChamberId) && attempts < 300);

				if (attempts < 300)
				{
					GC.KeepAlive(this);
					return true;
				}
				return false;
			}
			return false;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool WaitForAllChambers()
		{
			// All chambers share one 300-poll budget, so the whole wait lasts at most about 60 s.
			// A chamber that has already finished costs no sleep, and an empty chamber list
			// returns true at once.
			int waitCount = 0;
			int[] availableChambers = GetAvailableChambers();
			int index = 0;
			if (0 < availableChambers.Length)
			{
				do
				{
					while (!IsInternalCalibrationFinished(availableChambers[index]))
					{
						if (waitCount >= 300)
						{
							return false;
						}
						Thread.Sleep(200);
						waitCount++;
					}
					if (waitCount >= 300)
					{
						return false;
					}
					index++;
				}
				while (index < availableChambers.Length);
			}
			GC.KeepAlive(this);
			return true;
		}
		#endregion
	}
}
