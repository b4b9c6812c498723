/*
 * Public stimulus poll-status delegate plus internal form taking a count and pointer.
 */
namespace Branelor.Usb{
	public delegate void OnStimulusFunctionPollStatus(uint status, int[] index_list);
	internal delegate void OnStimulusFunctionPollStatusCallback(System.IntPtr pThis, uint status, int number_of_list_entries, System.IntPtr index_list);
}
