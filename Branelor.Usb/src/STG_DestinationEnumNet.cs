/*
 * Defines the STG destination codes 0 to 11, which run without gaps and select voltage, current,
 * sync-out or raw data targets, plus current variants with their own sync or boost handling.
 */
namespace Branelor.Usb
{
	using System;


	#region STG3000

        [Serializable]
	public enum STG_DestinationEnumNet : int
	{
		channeldata_voltage					= 0,
		channeldata_current					= 1,
		syncoutdata							= 2,
		channeldata_positive_voltage		= 3,
		channeldata_positive_current		= 4,
		rawdata								= 5,
		channeldata_current_own_sync				= 6,
		channeldata_positive_current_own_sync		= 7,
		channeldata_current_own_boost_gnd_sync				= 8,
		channeldata_positive_current_own_boost_gnd_sync		= 9,
		channeldata_current_always_boost					= 10,
		channeldata_current_always_boost_own_sync			= 11
	}

	#endregion // STG3000
}
