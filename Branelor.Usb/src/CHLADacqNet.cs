/*
 * Device class whose only own member is an unsafe native pointer field.
 */
namespace Branelor.Usb
{
    public class CHLADacqNet : CMeaUSBDeviceNet
    {
        unsafe CHLADacq* m_pHLADacq;
    }
} 
