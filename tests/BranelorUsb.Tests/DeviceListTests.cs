/*
 * Checks device listing and connecting against a devices file written for each test: DevicesFile
 * points BRANELOR_USB_DEVICES at it, and the list reads it back as one device per section, in
 * section order. Lists are filtered either by device type or by a list of vendor, product,
 * bcdDevice and bus ids. They follow later rewrites of the file through arrival and removal
 * events. Devices are kept by serial number for the whole process, together with anything written
 * to them, so reusing a serial elsewhere would carry that state over; the classes here each use
 * serials of their own.
 */
using System.Linq;
using System.Threading;
using Xunit;

namespace Branelor.Usb.Tests
{
    public class DeviceListTests
    {
        const string Devices = @"
[board]
SerialNumber=LT-1
Name=Interface board
ProductId=0xC544
BcdDevice=0x0300
Type=BRANELOR_MEA_DEVICE
[pump]
SerialNumber=LT-2
ProductId=50185
Type=BRANELOR_PPS5_DEVICE
[old]
SerialNumber=LT-3
VendorId=0xABCD
ProductId=0xC541
BcdDevice=768
Type=BRANELOR_MEA_DEVICE
";

        /// <summary>
        /// Serial numbers of the list's entries in list order, so order is part of every
        /// comparison.
        /// </summary>
        static string[] Serials(CBranelorUsbListNet list) => list.GetUsbListEntries().Select(e => e.SerialNumber).ToArray();

        [Fact]
        public void ListsByTypeAndByIdList()
        {
            using (new DevicesFile(Devices))
            using (var list = new CBranelorUsbListNet())
            {
                list.Initialize(DeviceEnumNet.BRANELOR_DEVICE_ANY);
                // BRANELOR_DEVICE_ANY takes every section, in file order.
                Assert.Equal(new[] { "LT-1", "LT-2", "LT-3" }, Serials(list));
                list.Initialize(DeviceEnumNet.BRANELOR_PPS5_DEVICE);
                Assert.Equal(new[] { "LT-2" }, Serials(list));
                // ProductId=50185 has no 0x prefix, so it is read as decimal.
                Assert.Equal(50185, list.GetUsbListEntry(0).DeviceId.IdProduct);
                Assert.True(list.IsDeviceTypeOf(list.GetUsbListEntry(0), DeviceEnumNet.BRANELOR_PPS5_DEVICE));
                Assert.False(list.IsDeviceTypeOf(list.GetUsbListEntry(0), DeviceEnumNet.BRANELOR_MEA_DEVICE));

                var bus = BranelorBusTypeEnumNet.BRANELOR_USB_BUS;
                // A bcdDevice of -1 leaves that field open; LT-1 is the only section with
                // ProductId 0xC544.
                list.Initialize(new[] { new DeviceIdNet(VendorIdEnumNet.BRANELOR, (ProductIdEnumNet)0xC544, -1, bus) });
                Assert.Equal(new[] { "LT-1" }, Serials(list));
                // bcdDevice, product and vendor must all match where they are not wildcards.
                list.Initialize(new[] { new DeviceIdNet(VendorIdEnumNet.BRANELOR, (ProductIdEnumNet)0xC544, 0x0200, bus) });
                // LT-1 has BcdDevice 0x0300, not 0x0200, so nothing is listed.
                Assert.Equal(0u, list.Count);
                // 0x0300 is 768, so LT-1 matches alongside LT-3, whose VendorId 0xABCD does not
                // count with vendor and product open; LT-2 has the default BcdDevice 0 and is left
                // out.
                list.Initialize(new[] { new DeviceIdNet(VendorIdEnumNet.Any, ProductIdEnumNet.Any, 768, BranelorBusTypeEnumNet.BRANELOR_ANY_BUS) });
                Assert.Equal(new[] { "LT-1", "LT-3" }, Serials(list));
            }
        }

        [Fact]
        public void EntriesPrintByTemplateAndEqualAcrossInitialize()
        {
            using (new DevicesFile(Devices))
            using (var list = new CBranelorUsbListNet())
            {
                list.Initialize(DeviceEnumNet.BRANELOR_DEVICE_ANY);
                var first = list.GetUsbListEntry(0);
                // The default text is the Name key, a space, then the serial number.
                Assert.Equal("Interface board LT-1", first.ToString());
                list.SetStringFormat("#%S#");
                // Re-initializing by MEA type lists LT-1 and LT-3, now printed with the new
                // template, where %S gives the serial.
                list.Initialize(DeviceEnumNet.BRANELOR_MEA_DEVICE);
                Assert.Equal("#LT-1#", list.GetUsbListEntry(0).ToString());
                // The entry taken before re-initializing still equals the new entry for LT-1,
                // because the device for a serial is kept across reads of the file; LT-3 differs.
                Assert.Equal(first, list.GetUsbListEntry(0));
                Assert.NotEqual(first, list.GetUsbListEntry(1));
            }
        }

        [Fact]
        public void ArrivalAndRemovalFollowTheDevicesFile()
        {
            using (var file = new DevicesFile(Devices))
            using (var list = new CBranelorUsbListNet())
            {
                string arrived = null, removed = null;
                // AutoResetEvent resets on each successful wait, so every WaitOne below needs a
                // fresh event.
                var signal = new AutoResetEvent(false);
                list.DeviceArrival += e => { arrived = e.SerialNumber; signal.Set(); };
                list.DeviceRemoval += e => { removed = e.SerialNumber; signal.Set(); };
                // The list starts with the MEA devices LT-1 and LT-3.
                list.Initialize(DeviceEnumNet.BRANELOR_MEA_DEVICE);

                // Appending an MEA section with serial LT-4 must raise DeviceArrival within five
                // seconds and grow the list to three.
                file.Write(Devices + "[new]\nSerialNumber=LT-4\nType=BRANELOR_MEA_DEVICE\n");
                Assert.True(signal.WaitOne(5000));
                Assert.Equal("LT-4", arrived);
                Assert.Equal(3u, list.Count);

                // The replacement inserts a PPS section named gone, whose serial defaults to its
                // section name, and moves LT-1's keys under [x]. LT-1 therefore stays attached
                // while LT-4's section disappears, so only LT-4 is removed.
                file.Write(Devices.Replace("[board]", "[gone]\nType=BRANELOR_PPS_DEVICE\n[x]"));
                Assert.True(signal.WaitOne(5000));
                Assert.Equal("LT-4", removed);
                Assert.Equal(new[] { "LT-1", "LT-3" }, Serials(list));
                // A device of another type changes nothing in this list.
                Assert.False(signal.WaitOne(1000));
            }
        }
    }

    public class ConnectTests
    {
        const string Devices = "[a]\nSerialNumber=CT-1\nProductId=50187\nType=BRANELOR_PPS5_DEVICE\n[b]\nSerialNumber=CT-2\nType=BRANELOR_PPS5_DEVICE\n";

        [Fact]
        public void ConnectBindsTheDeviceUntilDisconnect()
        {
            using (new DevicesFile(Devices))
            using (var list = new CBranelorUsbListNet())
            using (var device = new CBelneVia())
            {
                list.Initialize(DeviceEnumNet.BRANELOR_PPS5_DEVICE);
                Assert.False(device.IsConnected());
                // Connect returns 0 on success; the first entry is CT-1 with ProductId 50187, both
                // read back below.
                Assert.Equal(0u, device.Connect(list.GetUsbListEntry(0)));
                Assert.True(device.IsConnected());
                Assert.Equal("CT-1", device.SerialNumber);
                Assert.Equal(50187, device.GetDeviceId().IdProduct);
                // Connecting to another device leaves the first.
                Assert.Equal(0u, device.Connect(list.GetUsbListEntry(1)));
                Assert.Equal("CT-2", device.SerialNumber);
                // After Disconnect the serial reads as empty and device id queries throw.
                device.Disconnect();
                Assert.False(device.IsConnected());
                Assert.Equal("", device.SerialNumber);
                Assert.Throws<CUsbExceptionNet>(() => device.GetDeviceId());
            }
        }

        [Fact]
        public void ConnectFailsWithATextForADeviceHeldElsewhereOrRemoved()
        {
            using (var file = new DevicesFile(Devices))
            using (var list = new CBranelorUsbListNet())
            using (var holder = new CBelneVia())
            using (var device = new CBelneVia())
            {
                list.Initialize(DeviceEnumNet.BRANELOR_PPS5_DEVICE);
                var first = list.GetUsbListEntry(0);
                Assert.Equal(0u, holder.Connect(first));
                // A second connection to an entry already held fails with a nonzero code whose
                // text says the device is in use.
                uint held = device.Connect(first);
                Assert.NotEqual(0u, held);
                Assert.Contains("in use", CBelneVia.GetErrorText(held));
                // Disposing the holder releases the device, so the same entry connects again.
                holder.Dispose();
                Assert.Equal(0u, device.Connect(first));
                device.Disconnect();

                // An empty file leaves no sections, so the old entry's device is no longer
                // attached.
                file.Write("");
                uint gone = device.Connect(first);
                Assert.NotEqual(0u, gone);
                Assert.Contains("no longer attached", CBelneVia.GetErrorText(gone));
                // An exception built from the code reports it back unchanged.
                Assert.Equal(gone, new CUsbExceptionNet(gone).ErrorCode);
            }
        }
    }
}
