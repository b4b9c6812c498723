/*
 * Public poll-status delegate and its internal pointer-based callback counterpart.
 */
namespace Branelor.Usb{
	public delegate void OnStg200xPollStatus(uint status, int[] index_list);
	internal delegate void OnStg200xPollStatusCallback(System.IntPtr pThis, uint status, int number_of_list_entries, System.IntPtr index_list);
}
