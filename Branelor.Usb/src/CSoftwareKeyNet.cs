/*
 * Converts a native software key record into a managed object by reading fields at fixed byte
 * offsets. The static constructor sets the key length to 8 and the maximum key count to 16.
 */
namespace Branelor.Usb
{
	public class CSoftwareKeyNet
	{
		#region Members
		public static int SOFTWARE_KEY_LENGTH_NET;
		public static int MAX_NUMBER_OF_SOFTWARE_KEYS_NET;
		#endregion

		public class CSoftwareKeyInfoNet
		{
			#region Members
			public ushort ProductId;

			public string SerialNumber;

			public byte[] Checksum;

			public byte ExpirationDate;

			public byte MajorVersion;

			public byte ProgrammID;
			#endregion

			public unsafe CSoftwareKeyInfoNet(CSoftwareKey.CSoftwareKeyInfo* info)
			{
				// The product id comes from the first two bytes, the five checksum bytes from
				// offsets 28 to 32, and the three single-byte fields from offsets 33, 34 and 35.
				Checksum = new byte[5];
				ProductId = *(ushort*)info;

				// The serial number is a native string at offset 4; above a capacity of 15 its text lies on the heap.
				byte* serialString = (byte*)info + 4;
				sbyte* serialText = (sbyte*)serialString;
				if ((uint)(*(int*)(serialString + 20)) > 15u)
				{
					serialText = (sbyte*)(*(int*)serialString);
				}
				SerialNumber = new string(serialText);

				int index = 0;
				do
				{
					Checksum[index] = *((byte*)info + index + 28);
					index++;
				}
				while (index < 5);

				ExpirationDate = *((byte*)info + 33);
				MajorVersion = *((byte*)info + 34);
				ProgrammID = *((byte*)info + 35);
			}

			public CSoftwareKeyInfoNet()
			{
				Checksum = new byte[5];
				SerialNumber = "";
			}
		}

		public CSoftwareKeyNet()
		{
		}

		static CSoftwareKeyNet()
		{
			MAX_NUMBER_OF_SOFTWARE_KEYS_NET = 16;
			SOFTWARE_KEY_LENGTH_NET = 8;
		}
	}
}
