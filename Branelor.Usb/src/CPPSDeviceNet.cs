namespace Branelor.Usb
{
    public class CPPSDeviceNet : CRoboDeviceNet
    {
        /// <summary>
        /// Holds a raw native pointer; no managed members.
        /// </summary>
        unsafe CPPSDevice* m_PPSDevice;

        /// <summary>
        /// Size of the native PPS device object.
        /// </summary>
        private const uint PPSDeviceSize = 8u;

        /// <summary>
        /// Creates the native PPS device on the base device; the robo objects come from the base
        /// constructor.
        /// </summary>
        public unsafe CPPSDeviceNet()
        {
            bool failed = true;
            try
            {
                CPPSDevice* memory = (CPPSDevice*)Module1.@new(PPSDeviceSize);
                bool constructed = false;
                CPPSDevice* ppsDevice;
                try
                {
                    if (memory != null)
                    {
                        ppsDevice = Module1.constructPPSDevice(memory, base.m_pDevice);
                        constructed = true;
                    }
                    else
                    {
                        ppsDevice = null;
                        constructed = true;
                    }
                }
                finally
                {
                    if (!constructed)
                        Module1.delete(memory, PPSDeviceSize);
                }
                m_PPSDevice = ppsDevice;
                failed = false;
            }
            finally
            {
                if (failed)
                    base.Dispose(true);
            }
        }
    }
}
