/*
 * Trigger states for STG200x devices, with explicit values zero through two.
 */
namespace Branelor.Usb{
	public enum EnSTG200x_TRIGGER_STATUS
	{
		STG200x_TRIGGER_IDLE = 0,
		STG200x_TRIGGER_RUNNING = 1,
		STG200x_TRIGGER_FINISHED = 2,
	};
}
