/*
 * Wraps a CMOS MEA USB device for managed callers: it holds a base sample rate limited to four
 * fixed values, reports how many columns can be read at that rate, and lays out the shared
 * ChannelBlock used to read acquired data. UpdateChannelBlock builds that layout: first one 16-bit
 * block holding every region of interest, then one block per remaining channel group, placed in
 * 4-byte words after the headstage ADC group's channels. GetCMOSDataDictionary then reads frames
 * from the region block, keyed by region ID. The region, lookup and channel-count fields are read
 * by UpdateChannelBlock, so they must be set before it runs.
 */
namespace Branelor.Usb
{
    using From = System.Runtime.CompilerServices.FixedAddressValueTypeAttribute;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Runtime.CompilerServices;
    using System.Runtime.ExceptionServices;
    using System.Runtime.InteropServices;
    
    [StructLayout(LayoutKind.Sequential)]
    public class CCMOSMeaDeviceNet : CMeaUSBDeviceNet
    {
        // Methods
        public virtual void SetBaseSamplerate(int BaseSamplerate)
        {
            // Only the four rates listed by GetAvailableBaseSamplerates are accepted. Any other
            // value throws CUsbExceptionNet and leaves the current rate unchanged.
            switch (BaseSamplerate)
            {
                case 25000:
                case 50000:
                case 100000:
                case 200000:
                    this.m_BaseSamplerate = BaseSamplerate;
                    return;
            }
            throw new CUsbExceptionNet(2685403149u);
        }
        
        public virtual int GetBaseSamplerate()
        {
            return this.m_BaseSamplerate;
        }
        
        /// <summary>
        /// Builds a new array on each call, so a caller can change it without affecting the device.
        /// </summary>
        public virtual int[] GetAvailableBaseSamplerates()
        {
            List<int> samplerates = new List<int>();
            samplerates.Add(25000);
            samplerates.Add(50000);
            samplerates.Add(100000);
            samplerates.Add(200000);
            int[] result = samplerates.ToArray();
            GC.KeepAlive(this);
            return result;
        }
        
        public int GetMaxReadableColumns()
        {
            // The column limit falls as the rate rises, for example 18 columns at 100000. A rate
            // that has never been set is still 0, so it hits the default case and returns 0.
            switch (this.m_BaseSamplerate)
            {
                case 25000:
                    return 65;
                case 50000:
                    return 37;
                case 100000:
                    return 18;
                case 200000:
                    return 8;
                default:
                    return 0;
            }
        }
        
        public void UpdateChannelBlock(int queuesize, int threshold, int channels_in_block)
        {
            // Both group dictionaries are replaced on every call. SetChannelBlockChannelsGroup
            // uses Dictionary.Add, which would throw if a group left over from an earlier call
            // were still present.
            ChannelBlock.Init(channels_in_block);
            this.m_dict_group_handle = new Dictionary<DacqGroupChannelEnumNet, int>();
            this.m_dict_group_hwid = new Dictionary<DacqGroupChannelEnumNet, Dictionary<int, int>>();
            // Regions of interest are added before any group block, so the group blocks follow the
            // region block in ChannelBlock.
            this.SetChannelBlockRegionOfInterests(queuesize, threshold);
            // nextChannel is an offset in 4-byte words, and the headstage ADC channels are counted
            // at two per word. For example, 64 enabled channels make the first group start at word
            // 32.
            int nextChannel = this.m_number_of_enabled_channels_in_group_Headstage1NCADCGroup / 2;
            int groupCount = (int) this.m_pCMOSMea_Function.GetNumberOfSupportedGroups();
            for (int groupIndex = 0; groupIndex < groupCount; groupIndex++)
            {
                DacqGroupChannelEnumNet group = this.m_pCMOSMea_Function.GetGroupID((uint) groupIndex);
                // Electrode and frame-context groups get no block here and do not advance
                // nextChannel.
                if ((group == DacqGroupChannelEnumNet.HeadstageElectrodeGroup) || (group == DacqGroupChannelEnumNet.PacketFrameContextGroup))
                {
                    continue;
                }
                // Groups with no channels are skipped, so they take up no words.
                if ((int) this.m_pCMOSMea_Function.GetGroupNumberOfChannels(group) > 0)
                {
                    List<bool> enabledChannels = this.m_pCMOSMea_Function.GetEnabledChannelsInGroup(group);
                    SampleSizeNet sampleSize = this.m_pCMOSMea_Function.GetGroupSampleSize(group);
                    // The low byte of the sample-size value is used as the number of bytes per
                    // sample. A zero here would make the division on the next call fail.
                    int bytesPerSample = ((int) sampleSize) & 255;
                    int channelCount = CBranelorUsbDacqNet.ChannelBlockNet.GetNListTrue(enabledChannels);
                    // Converts the word offset into a sample index: (nextChannel * 4) /
                    // bytesPerSample. For example, word 32 with 2-byte samples gives channel 64.
                    this.SetChannelBlockChannelsGroup(group, (nextChannel << 2) / bytesPerSample, channelCount, this.GetHWID(enabledChannels), queuesize, threshold, sampleSize);
                    // Advances by the group's bytes, rounded up to whole words. For example, 3
                    // channels of 2 bytes are 6 bytes, and (6 + 3) / 4 gives 2 words.
                    nextChannel += ((channelCount * bytesPerSample) + 3) / 4;
                }
            }
            // The common threshold is set only after every block exists.
            ChannelBlock.SetCommonThreshold(threshold);
            GC.KeepAlive(this);
        }
        
        public Dictionary<int, short[][]> GetCMOSDataDictionary(int frames, out int frames_ret)
        {
            // Available frames are read from block 0, channel 0, and capped at the requested
            // count. With no regions, frames_ret becomes 0 and an empty dictionary is returned.
            int availableFrames = ChannelBlock.AvailFrames(0, 0);
            frames_ret = availableFrames;
            if (availableFrames > frames)
            {
                frames_ret = frames;
            }
            if (this.m_index_to_roiID.Length == 0)
            {
                frames_ret = 0;
            }
            Dictionary<int, short[][]> data = new Dictionary<int, short[][]>();
            for (int index = 0; index < this.m_index_to_roiID.Length; index++)
            {
                int framesRead;
                short[][] frameData = ChannelBlock.ReadAsFrameArrayI16(0, index, frames_ret, out framesRead);
                // Dictionary.Add throws if m_index_to_roiID holds the same region ID twice.
                data.Add(this.m_index_to_roiID[index], frameData);
            }
            GC.KeepAlive(this);
            return data;
        }
        
        /// <summary>
        /// Adds a single 16-bit block in which the region at position index becomes channel index.
        /// Each column of the region contributes one run of consecutive rows, starting at the
        /// channel found in the lookup table.
        /// </summary>
        private void SetChannelBlockRegionOfInterests(int queuesize, int threshold)
        {
            uint[] columnMask = this.m_pCMOSMea_Function.GetColumnBitMask();
            uint[] rowMask = this.m_pCMOSMea_Function.GetRowBitMask();
            // rowCount is the number of enabled rows among the first 65 row bits. It is the stride
            // of the column-major lookup table.
            int rowCount = CountSetBits(rowMask, 65);
            int handle = ChannelBlock.AddBlock(queuesize, threshold, SampleSizeNet.SampleSize16Signed, SampleDstSizeNet.SampleDstSize16);
            for (int index = 0; index < this.m_index_to_roiID.Length; index++)
            {
                int roiID = this.m_index_to_roiID[index];
                CRegionOfInterestRect roi = this.m_rois[roiID];
                // Counts enabled columns below bit m_Left - 1, which turns the left edge into a
                // position among enabled columns only. For example, with bits 0, 1 and 3 set and
                // m_Left = 4, bits 0 to 2 are counted, giving 2.
                int firstColumn = CountSetBits(columnMask, roi.m_Left - 1);
                int firstRow = CountSetBits(rowMask, roi.m_Top - 1);
                // lastColumn = firstColumn + (m_Right - m_Left), so the whole width is taken as
                // consecutive enabled columns. For example, Left 4, Right 6 and firstColumn 2 give
                // lastColumn 4.
                int lastColumn = roi.m_Right + (firstColumn - roi.m_Left);
                for (int column = firstColumn; column <= lastColumn; column++)
                {
                    // Column-major index. For example, firstRow 3, column 4 and rowCount 10 give
                    // 43.
                    int lookupIndex = firstRow + (column * rowCount);
                    Debug.Assert(this.m_used_channels_lookup[lookupIndex] != -1);
                    // Edges are inclusive, so Top 5 and Bottom 8 give 4 rows.
                    int rows = roi.m_Bottom + (1 - roi.m_Top);
                    ChannelBlock.AddChannel(handle, index, 0, this.m_used_channels_lookup[lookupIndex], rows);
                }
            }
            // The queue size is updated only after every channel of the block has been added.
            ChannelBlock.UpdateQueueSize(handle);
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Counts the set bits in positions 0 to count - 1, where bit i sits in word i &gt;&gt; 5
        /// at bit i &amp; 31. A count of 0 or less returns 0. The mask needs at least (count + 31)
        /// / 32 words, so 65 needs 3.
        /// </summary>
        private static int CountSetBits(uint[] mask, int count)
        {
            int bits = 0;
            for (int index = 0; index < count; index++)
            {
                if ((mask[index >> 5] & (1u << (index & 31))) != 0u)
                {
                    bits++;
                }
            }
            return bits;
        }
        
        /// <summary>
        /// Adds one block with a 32-bit destination for a group, one channel wide per entry,
        /// starting at nextchannel. It records the channel-to-hardware-ID map and the block handle
        /// under the group; hwid must hold at least n entries.
        /// </summary>
        private void SetChannelBlockChannelsGroup(DacqGroupChannelEnumNet group, int nextchannel, int n, int[] hwid, int queuesize, int threshold, SampleSizeNet samplesize)
        {
            int handle = ChannelBlock.AddBlock(queuesize, threshold, samplesize, SampleDstSizeNet.SampleDstSize32);
            Dictionary<int, int> channelToHwid = new Dictionary<int, int>();
            for (int index = 0; index < n; index++)
            {
                ChannelBlock.AddChannel(handle, index, 0, nextchannel + index, 1);
                channelToHwid.Add(nextchannel + index, hwid[index]);
            }
            this.m_dict_group_hwid.Add(group, channelToHwid);
            ChannelBlock.UpdateQueueSize(handle);
            this.m_dict_group_handle.Add(group, handle);
            GC.KeepAlive(this);
        }
        
        /// <summary>
        /// Returns the 1-based positions of the true entries. For example, [true, false, true]
        /// gives [1, 3].
        /// </summary>
        private int[] GetHWID(List<bool> enabled_channels)
        {
            List<int> hwids = new List<int>();
            for (int index = 0; index < enabled_channels.Count; index++)
            {
                if (enabled_channels[index])
                {
                    hwids.Add(index + 1);
                }
            }
            int[] result = hwids.ToArray();
            GC.KeepAlive(this);
            return result;
        }
        
        [HandleProcessCorruptedStateExceptions]
        protected override void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
        {
            // Both branches pass the same flag to the base, so disposal behaves exactly as it does
            // in CMeaUSBDeviceNet.
            if (disposing)
            {
                base.Dispose(true);
            }
            else
            {
                base.Dispose(false);
            }
        }
        
        // Fields
        internal Dictionary<int, CRegionOfInterestRect> m_rois;
        /// <summary>
        /// A position in this array is the channel index inside the region block, and the value at
        /// that position is the key into m_rois.
        /// </summary>
        internal int[] m_index_to_roiID;
        /// <summary>
        /// Column-major table from enabled position to device channel; -1 marks an unused entry,
        /// which the assertion above rejects.
        /// </summary>
        internal int[] m_used_channels_lookup;
        internal int m_number_of_enabled_channels_in_group_Headstage1NCADCGroup;
        /// <summary>
        /// Stays 0 until SetBaseSamplerate succeeds.
        /// </summary>
        internal int m_BaseSamplerate;
        internal CCMOSMea_FunctionNet m_pCMOSMea_Function;
        internal unsafe CCMOSMeaDevice* m_pDevice;
        private CStimulusFunctionNet m_pStimulusFunction;
        /// <summary>
        /// For each group, maps the channel numbers used in ChannelBlock to 1-based hardware IDs.
        /// </summary>
        private Dictionary<DacqGroupChannelEnumNet, Dictionary<int, int>> m_dict_group_hwid;
        private Dictionary<DacqGroupChannelEnumNet, int> m_dict_group_handle;
        
        // Properties
        
        /// <summary>
        /// Get CMos Function Object.
        /// </summary>
        public CCMOSMea_FunctionNet CMosMea
        {
            get
            {
                return this.m_pCMOSMea_Function;
            }
        }
        
        /// <summary>
        /// Get Stimulus Function Object.
        /// </summary>
        public CStimulusFunctionNet Stimulus
        {
            get
            {
                return this.m_pStimulusFunction;
            }
        }
        
        /// <summary>
        /// A rectangle with inclusive edges; width is m_Right - m_Left + 1 and height is m_Bottom -
        /// m_Top + 1.
        /// </summary>
        public class CRegionOfInterestRect
        {
            public int m_Left;
            public int m_Top;
            public int m_Right;
            public int m_Bottom;
            
            public CRegionOfInterestRect(int left, int top, int right, int bottom)
            {
                this.m_Left = left;
                this.m_Top = top;
                this.m_Right = right;
                this.m_Bottom = bottom;
            }
            
            /// <summary>
            /// Returns an independent instance, so changing the copy leaves the original unchanged.
            /// </summary>
            public CRegionOfInterestRect DeepCopy()
            {
                return new CRegionOfInterestRect(this.m_Left, this.m_Top, this.m_Right, this.m_Bottom);
            }
        }
    }
}
