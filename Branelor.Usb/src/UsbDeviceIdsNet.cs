/*
 * Declares USB vendor and product identifiers as public static ushort fields, grouped by device
 * family. Because the fields are static but neither const nor readonly, any code can change them
 * at run time, and every reader sees the new value.
 */
namespace Branelor.Usb {
    public class UsbDeviceIdsNet {
        // Vendor IDs
        public static ushort Branelor_Old_Vendor_Id = 43981;
        /// <summary>
        /// Each value has to fit the 16-bit vendor and product fields of a USB device descriptor,
        /// and the ushort type enforces that range at compile time.
        /// </summary>
        public static ushort Branelor_New_Vendor_Id = 7718;
        public static ushort Branelor_PCI_Vendor_Id = 4328;

        // Product IDs
        public static ushort Branelor_Product_Id_MC_Card = 33000;

        /// <summary>
        /// Under USB, a product ID is assigned by its vendor, so these values identify a device
        /// only when paired with one of the vendor IDs above.
        /// </summary>
        public static ushort Branelor_Product_Id_MEA2100 = 50497;
        public static ushort Branelor_Product_Id_MEA1060 = 50433;
        public static ushort Branelor_Product_Id_MEA_Jaltedex = 50434;
        public static ushort Branelor_Product_Id_MEA256 = 50496;
        public static ushort Branelor_Product_Id_ME256 = 50436;
        public static ushort Branelor_Product_Id_ME128 = 50437;
        public static ushort Branelor_Product_Id_ME64 = 50438;
        public static ushort Branelor_Product_Id_ME32 = 50439;
        public static ushort Branelor_Product_Id_ME16 = 50440;
        public static ushort Branelor_Product_Id_WPA8 = 50560;
        public static ushort Branelor_Product_Id_WPA4 = 50561;
        public static ushort Branelor_Product_Id_WPA16 = 50562;
        public static ushort Branelor_Product_Id_WPA32 = 50563;
        public static ushort Branelor_Product_Id_NEUROCHIP = 50592;

        public static ushort Branelor_Product_Id_Landavan_Stimulator = 49970;

        public static ushort Branelor_Product_Id_Encapsulator = 50948;

        public static ushort Branelor_Product_Id_Robooycte2 = 51201;
        public static ushort Branelor_Product_Id_RoboInject = 51202;

        public static ushort Branelor_Product_Id_HiClamp = 51203;

        /// <summary>
        /// Static field initializers like these run in declaration order before the class is first
        /// used.
        /// </summary>
        public static ushort Branelor_Product_Id_STG4002 = 49729;
        public static ushort Branelor_Product_Id_STG4004 = 49730;
        public static ushort Branelor_Product_Id_STG4008 = 49731;
        public static ushort Branelor_Product_Id_STG3008_FA = 49739;

        public static ushort Branelor_Product_Id_PeristalticPump = 50181;
        public static ushort Branelor_Product_Id_PPS4plus1 = 50184;
        public static ushort Branelor_Product_Id_PPS5 = 50185;
    }
}
