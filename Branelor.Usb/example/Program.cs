/*
 * Lists the interface boards, connects a factory to the first one, writes the firmware file named
 * by the first argument to that board's first destination and coldstarts it. It then initializes
 * the same list again, this time for PPS5 pumps, and drives the first pump. The board entry is
 * used only before the list is initialized for pumps.
 */
using System;
using Branelor.Usb;

namespace Branelor.Usb.Example
{
	/// <summary>
	/// Updates and coldstarts the first interface board, then drives the robo functions of the
	/// first PPS5 pump. The argument is the firmware file.
	/// </summary>
	static class Program
	{
		static void Main(string[] args)
		{
			using (var list = new CBranelorUsbListNet())
			{
				list.Initialize(DeviceEnumNet.BRANELOR_MEA_DEVICE);
				foreach (CBranelorUsbListEntryNet entry in list.GetUsbListEntries())
					Console.WriteLine("Interface board: " + entry);
				using (var factory = new CBranelorUsbFactoryNet())
				{
					// Index 0 is the first board printed by the loop above.
					CBranelorUsbListEntryNet board = list.GetUsbListEntry(0);
					// Connect returns 0 or an error code, and GetErrorText turns either into a
					// message, so a failed connect is only printed and the steps below still run.
					Console.WriteLine("Connect: " + CBelneVia.GetErrorText(factory.Connect(board)));
					for (uint i = 0; i < factory.GetNumDestinations(); i++)
						Console.WriteLine("Destination " + i + ": " + factory.GetDestination(i));
					CFirmwareDestinationNet dest = factory.GetDestination(0);
					// The two lambdas print the status texts and progress percentages as the
					// update reports them.
					bool updated = factory.UpdateFirmware(args[0], board, dest,
						message => Console.WriteLine("Status: " + message),
						progress => Console.WriteLine("Progress: " + progress + "%"), false);
					Console.WriteLine("UpdateFirmware: " + updated);
					// The coldstart comes after the update and goes to the same destination.
					Console.WriteLine("Coldstart: " + CBelneVia.GetErrorText(factory.Coldstart(dest)));
				}

				list.Initialize(DeviceEnumNet.BRANELOR_PPS5_DEVICE);
				using (var pump = new CPPSDeviceNet())
				{
					// The handler is attached before Connect, so it is in place from the first
					// pump call on.
					pump.RoboStatusEvent += status => Console.WriteLine("RoboStatusEvent: " + BitConverter.ToString(status));
					Console.WriteLine("Connect: " + CBelneVia.GetErrorText(pump.Connect(list.GetUsbListEntry(0))));
					pump.SetInMovement();
					Console.WriteLine("GetInMovement: " + pump.GetInMovement());
					Console.WriteLine("GetMovementError: " + pump.GetMovementError());
					pump.SetMinPressure(250);
					// Reads the value that was just set twice, once through the pump and once
					// through its RoboMainLowLevelCommand object, so that the two can be compared.
					Console.WriteLine("GetMinPressure: " + pump.GetMinPressure() + " mbar, low level: " + pump.RoboMainLowLevelCommand.GetMinPressure() + " mbar");
				}
			}
		}
	}
}
