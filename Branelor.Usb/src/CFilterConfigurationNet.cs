/*
 * Offers GetDefaultFilterAttributes, which builds a new s_FilterAttributesNet from Module1.bjj on
 * each call, with no instance state involved.
 */
using Branelor.Usb;

namespace Branelor.Usb
{
    public class CFilterConfigurationNet : CBranelorUsbFunctionNet
    {
        public static CFilterCoefficientsNet.s_FilterAttributesNet GetDefaultFilterAttributes()
        {
            CFilterCoefficientsNet.s_FilterAttributesNet result = new CFilterCoefficientsNet.s_FilterAttributesNet(Module1.bjj());
            return result;
        }

        private unsafe CFilterConfiguration* m_pFilterConfiguration;
    }
}
