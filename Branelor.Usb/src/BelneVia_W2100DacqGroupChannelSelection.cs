/*
 * Describes the acquisition groups of W2100 devices, whose group IDs are
 * W2100DacqGroupChannelEnumNet values, and supplies thin wrappers for group queries.
 * W2100GroupInfo stores one group's ID, channel count, group type and optional analog and
 * data-format values exactly as given. CDeviceGroupChannelInfoW2100Net is the element type that
 * GetDeviceGroupChannelInfos returns. Every public method of W2100GroupSelectionBase calls a
 * same-named overload with one extra trailing argument, always 0. The two pointer methods return
 * the caller's buffer rather than the overload's result.
 */
using System;
using System.Collections.Generic;

namespace Branelor.Usb
{
    // For W2100 family
    public class W2100GroupInfo
    {
        /// <summary>
        /// Enum-typed, so a value from GetGroupID can be stored here directly. An explicit cast
        /// could still place an integer that matches no enum member.
        /// </summary>
        public W2100DacqGroupChannelEnumNet GroupID;
        /// <summary>
        /// Signed, while GetGroupNumberOfChannels returns uint, so copying that count in needs an
        /// explicit cast.
        /// </summary>
        public Int32 NumberOfChannels;

        public DacqMeaGroupTypeEnumNet GroupType;

        /// <summary>
        /// This and the other Int32? fields may be null, and the constructor keeps null as given,
        /// so callers must test HasValue before use.
        /// </summary>
        public Int32? AnalogRangeMax;
        public Int32? AnalogRangeMin;
        public Int32? AnalogRangeExponent;
        public Int32? AnalogResolution;
        public Int32? AnalogResolutionExponent;
        public Int32? AnalogBitWidth;
        public AnalogUnitEnumNet PhysicalUnit;
        public Int32? AdcZero;
        public Int32? DataFormat;
        public Int32? NumberOfDataBits;
        /// <summary>
        /// Copies every argument to its field without validation. The eight Int32? parameters can
        /// be swapped without a compile error, for example bitwidth and numberofdatabits, so the
        /// argument order must be kept exactly.
        /// </summary>
        public W2100GroupInfo(
                              W2100DacqGroupChannelEnumNet id,
                              Int32 channels,
                              DacqMeaGroupTypeEnumNet type,
                              Int32? maxrange,
                              Int32? minrange,
                              Int32? rangeexponent,
                              Int32? resolution,
                              Int32? resolutionexponent,
                              Int32? bitwidth,
                              AnalogUnitEnumNet unit,
                              Int32? adczero,
                              Int32? dataformat,
                              Int32? numberofdatabits
                             )
        {
            GroupID = id;
            NumberOfChannels = channels;

            GroupType = type;

            AnalogRangeMax = maxrange;
            AnalogRangeMin = minrange;
            AnalogRangeExponent = rangeexponent;
            AnalogResolution = resolution;
            AnalogResolutionExponent = resolutionexponent;
            AnalogBitWidth = bitwidth;
            PhysicalUnit = unit;
            AdcZero = adczero;
            DataFormat = dataformat;
            NumberOfDataBits = numberofdatabits;
        }
    }

    /// <summary>
    /// No members beyond W2100GroupInfo. The constructor passes all thirteen arguments through
    /// unchanged and in the same order.
    /// </summary>
    public class CDeviceGroupChannelInfoW2100Net : W2100GroupInfo
    {
        public CDeviceGroupChannelInfoW2100Net(
                                                W2100DacqGroupChannelEnumNet id,
                                                Int32 channels,
                                                DacqMeaGroupTypeEnumNet type,
                                                Int32? maxrange,
                                                Int32? minrange,
                                                Int32? rangeexponent,
                                                Int32? resolution,
                                                Int32? resolutionexponent,
                                                Int32? bitwidth,
                                                AnalogUnitEnumNet unit,
                                                Int32? adcZero,
                                                Int32? dataformat,
                                                Int32? numberofdatabits
                                               )
            : base(
                  id,
                  channels,
                  type,
                  maxrange,
                  minrange,
                  rangeexponent,
                  resolution,
                  resolutionexponent,
                  bitwidth,
                  unit,
                  adcZero,
                  dataformat,
                  numberofdatabits
                 )
        { }
    }

    public partial class W2100GroupSelectionBase : CBranelorUsbFunctionNet
    {
        /// <summary>
        /// An unmanaged pointer that the garbage collector neither tracks nor releases. Any use
        /// needs an unsafe context and code inside this partial class.
        /// </summary>
        private unsafe W2100SelectionNative* m_pDacqGroupChannelSelection;

        /// <summary>
        /// Gets the number of supported dacq groups 
        /// </summary>
        public uint GetNumberOfSupportedGroups()
        {
            // Adds 0 as the last argument and returns the overload's count as is.
            return GetNumberOfSupportedGroups(0);
        }

        public W2100DacqGroupChannelEnumNet GetGroupID(uint index)
        {
            // The W2100DacqGroupChannelEnumNet result matches the groupID parameter type of the
            // methods below, so an index can be mapped to an ID and reused directly.
            return GetGroupID(index, 0);
        }

        /// <summary>
        /// Gets the number of channels of a specific group.
        /// </summary>
        public uint GetGroupNumberOfChannels(W2100DacqGroupChannelEnumNet groupID)
        {
            // Returns the overload's uint unchanged, with groupID and 0 forwarded.
            return GetGroupNumberOfChannels(groupID, 0);
        }

        /// <summary>
        /// Gets the channel type of the channels
        /// </summary>
        public DacqMeaGroupTypeEnumNet GetGroupType(W2100DacqGroupChannelEnumNet groupID)
        {
            return GetGroupType(groupID, 0);
        }

        /// <summary>
        /// Lists are reference types, so the overload works on this same List&lt;Boolean&gt;
        /// instance, and any change it makes is seen by the caller.
        /// </summary>
        public void EnableChannelsInGroup(W2100DacqGroupChannelEnumNet groupID, List<Boolean> EnabledChannelsBitMap)
        {
            EnableChannelsInGroup(groupID, EnabledChannelsBitMap, 0);
        }

        public List<Boolean> GetEnabledChannelsInGroup(W2100DacqGroupChannelEnumNet groupID)
        {
            // No copy is taken, so the caller receives the overload's list object itself.
            return GetEnabledChannelsInGroup(groupID, 0);
        }

        /// <summary>
        /// Gets the current samples size of channels in a group which means the number of bytes of a single sample value
        /// </summary>
        public SampleSizeNet GetGroupSampleSize(W2100DacqGroupChannelEnumNet groupID)
        {
            return GetGroupSampleSize(groupID, 0);
        }

        public AnalogUnitEnumNet GetGroupPhysicalAnalogUnit(W2100DacqGroupChannelEnumNet groupID)
        {
            return GetGroupPhysicalAnalogUnit(groupID, 0);
        }

        /// <summary>
        /// The AnalogRangeInfo3 memory behind a is owned by the caller and must stay valid
        /// throughout the call. The method returns a unchanged after the overload call, and
        /// anything that call returns is ignored.
        /// </summary>
        public unsafe AnalogRangeInfo3* GetGroupAnalogRangeInfos(AnalogRangeInfo3* a, W2100DacqGroupChannelEnumNet groupID)
        {
            GetGroupAnalogRangeInfos(a, groupID, 0);
            return a;
        }

        public unsafe AnalogResolutionInfo2* GetGroupAnalogResolutionInfos(AnalogResolutionInfo2* a, W2100DacqGroupChannelEnumNet groupID)
        {
            // As with the range method, the same pointer a is returned, so the result refers to
            // caller-owned memory.
            GetGroupAnalogResolutionInfos(a, groupID, 0);
            return a;
        }

        public uint GetGroupAnalogBitWidth(W2100DacqGroupChannelEnumNet groupID)
        {
            // Passes groupID and 0 and returns the overload's uint.
            return GetGroupAnalogBitWidth(groupID, 0);
        }

        public List<CDeviceGroupChannelInfoW2100Net> GetDeviceGroupChannelInfos()
        {
            // Returns the overload's list directly. Its elements are
            // CDeviceGroupChannelInfoW2100Net, so each GroupID is a W2100 enum value.
            return GetDeviceGroupChannelInfos(0);
        }
    }

    /// <summary>
    /// class to query the dacq-groups, the channels per group, the channel-type and group-available channel numbers  
    /// </summary>
    public class CW2100DacqGroupChannelSelectionNet : W2100GroupSelectionBase
    {

        /// <summary>
        /// Holds no fields of its own. The CBelneVia object goes directly to the base constructor.
        /// </summary>
        public CW2100DacqGroupChannelSelectionNet(CBelneVia mcsusb)
            : base(mcsusb)
        {
        }
    }


}
