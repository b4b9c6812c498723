/*
 * Robo stator device subclass that holds only a native pointer field.
 */
namespace Branelor.Usb
{
    public class CRoboInjectDeviceNet: CRoboStatorDeviceNet
    {
        unsafe CRoboInjectDevice* m_RoboInjectDevice;
    }
}
