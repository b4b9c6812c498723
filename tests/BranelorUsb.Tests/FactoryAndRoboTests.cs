/*
 * Checks firmware update and coldstart through the factory object, and the robo status and minimum
 * pressure of a pump. Both run against a devices file holding an MEA board with Destinations=0,1
 * and a PPS5 pump.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace Branelor.Usb.Tests
{
    public class FactoryAndRoboTests
    {
        const string Devices = "[board]\nSerialNumber=FR-1\nType=BRANELOR_MEA_DEVICE\nDestinations=0,1\n[pump]\nSerialNumber=FR-2\nProductId=50185\nType=BRANELOR_PPS5_DEVICE\n";

        [Fact]
        public void UpdateReportsStatusAndProgressAndColdstartKnowsTheDestinations()
        {
            string firmware = Path.GetTempFileName();
            // 1234 zero bytes, the size the status text must report.
            File.WriteAllBytes(firmware, new byte[1234]);
            using (new DevicesFile(Devices))
            using (var list = new CBranelorUsbListNet())
            using (var factory = new CBranelorUsbFactoryNet())
            {
                list.Initialize(DeviceEnumNet.BRANELOR_MEA_DEVICE);
                var board = list.GetUsbListEntry(0);
                Assert.Equal(0u, factory.Connect(board));
                var status = new List<string>();
                var progress = new List<int>();
                // status.Add and progress.Add collect every callback, and the last progress value
                // must be 100.
                Assert.True(factory.UpdateFirmware(firmware, board, CFirmwareDestinationNet.USB, status.Add, progress.Add, false));
                Assert.Contains(status, line => line.Contains("1234 bytes"));
                Assert.Equal(100, progress[progress.Count - 1]);

                status.Clear();
                // A missing firmware file fails the update with exactly one status line.
                Assert.False(factory.UpdateFirmware(firmware + ".missing", board, CFirmwareDestinationNet.USB, status.Add, progress.Add, false));
                Assert.Single(status);

                Assert.Equal(0u, factory.Coldstart(CFirmwareDestinationNet.USB));
                // USB is accepted for the board, while MCU1 fails with a text that mentions the
                // destination.
                uint lacking = factory.Coldstart(CFirmwareDestinationNet.MCU1);
                Assert.NotEqual(0u, lacking);
                Assert.Contains("destination", CBelneVia.GetErrorText(lacking));
            }
            File.Delete(firmware);
        }

        [Fact]
        public void InMovementRaisesTheStatusEventOnceAndMinPressureReadsBack()
        {
            using (new DevicesFile(Devices))
            using (var list = new CBranelorUsbListNet())
            using (var pump = new CPPSDeviceNet())
            {
                list.Initialize(DeviceEnumNet.BRANELOR_PPS5_DEVICE);
                var events = new List<byte[]>();
                pump.RoboStatusEvent += events.Add;
                Assert.Equal(0u, pump.Connect(list.GetUsbListEntry(0)));
                Assert.False(pump.GetInMovement());
                // The second call finds InMovement already 1 and returns before the callback, so
                // only one status event arrives; its first byte is the InMovement flag 1.
                pump.SetInMovement();
                pump.SetInMovement();
                Assert.Single(events);
                Assert.Equal(1, events[0][0]);
                Assert.True(pump.GetInMovement());

                // The value is kept under the device's MinPressure key, and both readers return it
                // as 250.
                pump.SetMinPressure(250);
                Assert.Equal(250, pump.GetMinPressure());
                Assert.Equal(250u, pump.RoboMainLowLevelCommand.GetMinPressure());
            }
        }
    }
}
