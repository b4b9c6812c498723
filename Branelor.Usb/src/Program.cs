internal unsafe partial class Module1 {
	/// <summary>
	/// Each accessor reads one 4-byte field at a fixed byte offset (0, 4, 8 … 24) from the pointer,
	/// with no null or bounds check.
	/// </summary>
	internal static uint GetPropertyValue0(CFilterProperty* property) {
		return *(uint*)property;
	}

	internal static uint GetPropertyValue1(CFilterProperty* property) {
		return *(uint*)((byte*)property + 4);
	}

	internal static uint GetPropertyValue2(CFilterProperty* property) {
		return *(uint*)((byte*)property + 8);
	}

	internal static FilterBandEnum GetFilterBand(CFilterProperty* property) {
		return (FilterBandEnum)(*(int*)((byte*)property + 12));
	}

	internal static FilterFamilyEnum GetFilterFamily(CFilterProperty* property) {
		return (FilterFamilyEnum)(*(int*)((byte*)property + 16));
	}

	internal static FilterTypeEnum GetFilterType(CFilterProperty* property) {
		return (FilterTypeEnum)(*(int*)((byte*)property + 20));
	}

	internal static int GetPropertyValue6(CFilterProperty* property) {
		return *(int*)((byte*)property + 24);
	}

	/// <summary>
	/// Counts the set bits among the first limit bits of BitMask, each uint word holding 32
	/// channels; for example, word 0b1011 with limit 3 gives 2, and limit 0 or less gives 0.
	/// </summary>
	internal static int EnabledChannelsBefore(uint[] BitMask, int limit) {
		uint mask = 1u;
		int channel = 0;
		int count = 0;
		while (channel < limit) {
			if ((BitMask[channel >> 5] & mask) != 0u) {
				count = count + 1;
			}
			// Resetting after bit 31 keeps the mask in step with channel >> 5, which moves to the
			// next word at every multiple of 32.
			if (mask == 2147483648u) {
				mask = 1u;
			} else {
				mask = mask * 2u;
			}
			channel = channel + 1;
		}
		return count;
	}

	internal static int GetCreateFilterSelection(CCreateFilter* filter) {
		return *(int*)filter;
	}

	/// <summary>
	/// The doubles start at offset 8 and sit 8 bytes apart, after the int at offset 0.
	/// </summary>
	internal static double GetCreateFilterParameter1(CCreateFilter* filter) {
		return *(double*)((byte*)filter + 8);
	}

	internal static double GetCreateFilterParameter2(CCreateFilter* filter) {
		return *(double*)((byte*)filter + 16);
	}

	internal static double GetCreateFilterParameter3(CCreateFilter* filter) {
		return *(double*)((byte*)filter + 24);
	}

	internal static double GetCreateFilterParameter4(CCreateFilter* filter) {
		return *(double*)((byte*)filter + 32);
	}

	internal static double GetNumerator(CFilterCoefficients* coefficients, int index) {
		return *(double*)((byte*)coefficients + index * 8);
	}

	/// <summary>
	/// Denominators start 24 bytes in, so GetNumerator(c, 3) reads the same address as
	/// GetDenominator(c, 0).
	/// </summary>
	internal static double GetDenominator(CFilterCoefficients* coefficients, int index) {
		return *(double*)((byte*)coefficients + index * 8 + 24);
	}
}
