namespace Branelor.Usb
{
    public class CPPSDeviceNet : CRoboDeviceNet
    {
        /// <summary>
        /// Holds a raw native pointer; no managed members.
        /// </summary>
        unsafe CPPSDevice* m_PPSDevice;
    }
}
