/*
 * CMOS MEA device whose base sample rate comes from Module1.bld on an interface-board object that
 * the constructor creates on the base device. The rate getter returns that value, the rate list
 * holds only it, and the setter accepts only it. SetRegionOfInterests records the given regions,
 * builds a channel lookup over a 32 by 32 grid and enables or disables whole channel groups
 * through m_pCMOSMea_Function, one group per region in enumeration order.
 */
using Branelor.Usb;
using System.Collections.Generic;

namespace Branelor.Usb
{
    public partial class CGrapheneASICDeviceNet : CCMOSMeaDeviceNet
    {
        public unsafe CGrapheneASICDeviceNet()
        {
            // failed stays true until the board pointer is stored; any throw before that disposes
            // the base in the finally.
            bool failed = true;
            
            try {
            // Set before the interface board exists, so m_BaseSamplerate is 12500 until
            // SetBaseSamplerate or GetAvailableBaseSamplerates overwrites it.
            base.m_BaseSamplerate = (int)12500;

            CInterfaceboardFunction *pInterfaceboardDevice = (CInterfaceboardFunction *)Module1.@new(8u);

            bool _postcallInit = false;
            
            CInterfaceboardFunction *createdDevice;
            try
            {
                if (pInterfaceboardDevice != null) {
                    createdDevice = Module1.ble(pInterfaceboardDevice, (CBranelorUsb*)base.m_pDevice);
                    _postcallInit = true;
                } else {
                    createdDevice = (CInterfaceboardFunction*)null;
                    _postcallInit = true;
                }
            }
            finally
            {
                // Frees the 8-byte block only when Module1.ble threw; a null block skips the call
                // and leaves m_InterfaceboardDevice null.
                if (!_postcallInit) Module1.delete((void*)pInterfaceboardDevice, 8u);
            }
            this.m_InterfaceboardDevice = createdDevice;
            failed = false;
            }
            finally 
            { 
            if (failed) 
            base.Dispose(true);
            }
        }

        public override unsafe void SetBaseSamplerate(int BaseSamplerate)
        {
            int samplerate = (int)Module1.bld(m_InterfaceboardDevice);
            // Only the rate Module1.bld reports is accepted; any other value throws
            // CUsbExceptionNet with a fixed code and leaves m_BaseSamplerate unchanged.
            if (BaseSamplerate == samplerate)
            {
                base.m_BaseSamplerate = BaseSamplerate;
                return;
            }

            throw new CUsbExceptionNet(2685403149u);
        }

        public override unsafe int GetBaseSamplerate()
        {
            uint result = Module1.bld(m_InterfaceboardDevice);
            System.GC.KeepAlive(this);
            return (int)result;
        }

        public override unsafe int[] GetAvailableBaseSamplerates()
        {
            List<int> samplerates = new List<int>();
            // Also refreshes m_BaseSamplerate from the board; the returned array always has
            // exactly one element.
            int samplerate = (int)Module1.bld(m_InterfaceboardDevice);
            base.m_BaseSamplerate = samplerate;
            samplerates.Add(samplerate);
            int[] result = samplerates.ToArray();
            System.GC.KeepAlive(this);
            return result;
        }

        public override void SetRegionOfInterests(Dictionary<int, CCMOSMeaDeviceNet.CRegionOfInterestRect> rois)
        {
            // Both maps are replaced on every call; a null rois throws at rois.Count after m_rois
            // has already been replaced with an empty map.
            m_rois = new Dictionary<int, CCMOSMeaDeviceNet.CRegionOfInterestRect>();
            m_index_to_roiID = new int[rois.Count];
            int minColumn = 31;
            int maxColumn = 0;
            int roiIndex = 0;
            foreach (KeyValuePair<int, CCMOSMeaDeviceNet.CRegionOfInterestRect> roi in rois)
            {
                if (roi.Value != null && roi.Value.m_Left - 1 < minColumn)
                {
                    minColumn = roi.Value.m_Left - 1;
                }
                if (roi.Value != null && roi.Value.m_Right - 1 > maxColumn)
                {
                    maxColumn = roi.Value.m_Right - 1;
                }
                // m_index_to_roiID[i] is the key of the i-th entry in enumeration order, the same
                // order the group loop uses; a null region keeps its key and is stored with a null
                // value.
                m_index_to_roiID[roiIndex] = roi.Key;
                m_rois.Add(roi.Key, roi.Value != null ? roi.Value.DeepCopy() : null);
                roiIndex++;
            }
            List<int> roiChannelCounts = new List<int>();
            foreach (KeyValuePair<int, CCMOSMeaDeviceNet.CRegionOfInterestRect> item in rois)
            {
                if (item.Value != null)
                {
                    // Each non-null region counts as a full 1024 channels and each null one as 0,
                    // whatever area the rectangle covers.
                    roiChannelCounts.Add(1024);
                }
                else
                {
                    roiChannelCounts.Add(0);
                }
            }
            List<bool> enabledChannels = new List<bool>();
            int enabledCount = 0;
            // Two 1024-entry masks, all true and all false, each passed whole to
            // EnableChannelsInGroup.
            do
            {
                enabledChannels.Add(item: true);
                enabledCount++;
            }
            while (enabledCount < 1024);
            List<bool> disabledChannels = new List<bool>();
            int disabledCount = 0;
            do
            {
                disabledChannels.Add(item: false);
                disabledCount++;
            }
            while (disabledCount < 1024);
            m_used_channels_lookup = new int[1024];
            int usedChannel = 0;
            int row = 0;
            // channel = column + row * 32 visits 0 to 1023 row by row; since every entry of the
            // all-true mask is set, each channel maps to its own index, e.g. row 2, column 5 gives
            // 69 and lookup[69] = 69. The -1 branch applies only to a false mask entry.
            do
            {
                int column = 0;
                do
                {
                    int channel = column + row * 32;
                    if (enabledChannels[channel])
                    {
                        m_used_channels_lookup[channel] = usedChannel++;
                    }
                    else
                    {
                        m_used_channels_lookup[channel] = -1;
                    }
                    column++;
                }
                while (column < 32);
                row++;
            }
            while (row < 32);
            // Eight groups, indexed like the regions: group i is enabled when the i-th region is
            // non-null. For rois {7: rect, 9: null, 3: rect} enumerated in that order, groups 0
            // and 2 get the all-true mask, the other six the all-false one, and the count becomes
            // 2048. Regions past the eighth match no group; with fewer than eight, the remaining
            // groups are disabled.
            List<DacqGroupChannelEnumNet> groups = new List<DacqGroupChannelEnumNet>();
            groups.Add(DacqGroupChannelEnumNet.HeadstageElectrodeGroup);
            groups.Add(DacqGroupChannelEnumNet.ExtGroupCh07ToCh00);
            groups.Add(DacqGroupChannelEnumNet.ExtGroupCh15ToCh08);
            groups.Add(DacqGroupChannelEnumNet.ExtGroupCh23ToCh16);
            groups.Add(DacqGroupChannelEnumNet.ExtGroupCh39ToCh32);
            groups.Add(DacqGroupChannelEnumNet.ExtGroupCh47ToCh40);
            groups.Add(DacqGroupChannelEnumNet.ExtGroupCh55ToCh48);
            groups.Add(DacqGroupChannelEnumNet.ExtGroupCh63ToCh56);
            m_number_of_enabled_channels_in_group_Headstage1NCADCGroup = 0;
            int groupIndex = 0;
            do
            {
                if (groupIndex < roiChannelCounts.Count && roiChannelCounts[groupIndex] > 0)
                {
                    m_pCMOSMea_Function.EnableChannelsInGroup(groups[groupIndex], enabledChannels);
                    m_number_of_enabled_channels_in_group_Headstage1NCADCGroup += 1024;
                }
                else
                {
                    m_pCMOSMea_Function.EnableChannelsInGroup(groups[groupIndex], disabledChannels);
                }
                groupIndex++;
            }
            while (groupIndex < 8);
            System.GC.KeepAlive(this);
        }

        [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
        protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
        {
            // The finally runs after the return, so DestroyInstance is followed by a single
            // base.Dispose(true); base.Dispose(false) runs only when disposing is false.
            if (disposing)
            {
                try
                {
                    DestroyInstance();
                    return;
                }
                finally
                {
                    base.Dispose(true);
                }
            }
            base.Dispose(false);
        }

        private unsafe CInterfaceboardFunction *m_InterfaceboardDevice;
    }
}
