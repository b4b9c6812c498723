/*
 * Describes the acquisition groups of a device whose group IDs are SCUDacqGroupChannelEnumNet
 * values, and offers forwarding wrappers for group queries. SCUGroupInfo stores one group's ID,
 * channel count, group type and optional analog and data-format values without checking them.
 * CDeviceGroupChannelInfoSCUNet is the element type of the list from GetDeviceGroupChannelInfos.
 * Every public method of SCUGroupSelectionBase forwards to a same-named overload that takes one
 * more argument, which is always 0. The two pointer methods return the caller's buffer instead of
 * the overload's result.
 */
using System;
using System.Collections.Generic;

namespace Branelor.Usb
{
    /// <summary>
    /// Public mutable fields with no validation. Every Int32? field may be null, so check HasValue
    /// before reading Value.
    /// </summary>
    public class SCUGroupInfo
    {
        /// <summary>
        /// Enum-typed, so the value from GetGroupID fits here unchanged. A cast can still store an
        /// integer that matches no named member.
        /// </summary>
        public SCUDacqGroupChannelEnumNet GroupID;
        /// <summary>
        /// Signed Int32, while GetGroupNumberOfChannels yields uint, so assigning that result
        /// requires an explicit cast.
        /// </summary>
        public Int32 NumberOfChannels;

        public DacqMeaGroupTypeEnumNet GroupType;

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
        /// Assigns each argument to its field and checks nothing. Because eight parameters share
        /// Int32?, putting adczero in the place of dataformat still compiles and stores swapped
        /// values.
        /// </summary>
        public SCUGroupInfo(
                            SCUDacqGroupChannelEnumNet id,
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
    /// Defines no members of its own. The constructor forwards all thirteen arguments in their
    /// declared order to SCUGroupInfo.
    /// </summary>
    public class CDeviceGroupChannelInfoSCUNet : SCUGroupInfo
    {
        public CDeviceGroupChannelInfoSCUNet(
                                             SCUDacqGroupChannelEnumNet id,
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

    public partial class SCUGroupSelectionBase : CBranelorUsbFunctionNet
    {
        /// <summary>
        /// A raw unmanaged pointer that the garbage collector ignores. It needs an unsafe context,
        /// and being private it is reachable only from this partial class.
        /// </summary>
        private unsafe SCUSelectionNative* m_pDacqGroupChannelSelection;

        /// <summary>
        /// Gets the number of supported dacq groups 
        /// </summary>
        public uint GetNumberOfSupportedGroups()
        {
            // Appends 0 as the trailing argument and returns the overload's count unchanged.
            return GetNumberOfSupportedGroups(0);
        }

        public SCUDacqGroupChannelEnumNet GetGroupID(uint index)
        {
            // Returns an SCUDacqGroupChannelEnumNet value, the same type the groupID parameters
            // below take, so the result can be fed to them directly.
            return GetGroupID(index, 0);
        }

        /// <summary>
        /// Gets the number of channels of a specific group.
        /// </summary>
        public uint GetGroupNumberOfChannels(SCUDacqGroupChannelEnumNet groupID)
        {
            // Passes groupID and 0 along and returns the uint as received.
            return GetGroupNumberOfChannels(groupID, 0);
        }

        /// <summary>
        /// Gets the channel type of the channels
        /// </summary>
        public DacqMeaGroupTypeEnumNet GetGroupType(SCUDacqGroupChannelEnumNet groupID)
        {
            return GetGroupType(groupID, 0);
        }

        /// <summary>
        /// The overload gets the caller's List&lt;Boolean&gt; object itself, not a copy, since
        /// lists are reference types.
        /// </summary>
        public void EnableChannelsInGroup(SCUDacqGroupChannelEnumNet groupID, List<Boolean> EnabledChannelsBitMap)
        {
            EnableChannelsInGroup(groupID, EnabledChannelsBitMap, 0);
        }

        public List<Boolean> GetEnabledChannelsInGroup(SCUDacqGroupChannelEnumNet groupID)
        {
            // Hands back the list object the overload returns, with no copy made.
            return GetEnabledChannelsInGroup(groupID, 0);
        }

        /// <summary>
        /// Gets the current samples size of channels in a group which means the number of bytes of a single sample value
        /// </summary>
        public SampleSizeNet GetGroupSampleSize(SCUDacqGroupChannelEnumNet groupID)
        {
            return GetGroupSampleSize(groupID, 0);
        }

        public AnalogUnitEnumNet GetGroupPhysicalAnalogUnit(SCUDacqGroupChannelEnumNet groupID)
        {
            return GetGroupPhysicalAnalogUnit(groupID, 0);
        }

        /// <summary>
        /// a points to caller-owned AnalogRangeInfo3 storage that must stay valid while the call
        /// runs. The method returns that same pointer afterwards, and any result of the overload
        /// call is not used.
        /// </summary>
        public unsafe AnalogRangeInfo3* GetGroupAnalogRangeInfos(AnalogRangeInfo3* a, SCUDacqGroupChannelEnumNet groupID)
        {
            GetGroupAnalogRangeInfos(a, groupID, 0);
            return a;
        }

        public unsafe AnalogResolutionInfo2* GetGroupAnalogResolutionInfos(AnalogResolutionInfo2* a, SCUDacqGroupChannelEnumNet groupID)
        {
            // Follows the range method: the pointer a comes back unchanged, so the result is the
            // caller's own memory.
            GetGroupAnalogResolutionInfos(a, groupID, 0);
            return a;
        }

        public uint GetGroupAnalogBitWidth(SCUDacqGroupChannelEnumNet groupID)
        {
            // Forwards groupID with 0 and returns the overload's uint.
            return GetGroupAnalogBitWidth(groupID, 0);
        }

        public List<CDeviceGroupChannelInfoSCUNet> GetDeviceGroupChannelInfos()
        {
            // Returns the overload's list directly. Its elements are CDeviceGroupChannelInfoSCUNet
            // records with an SCU-enum GroupID.
            return GetDeviceGroupChannelInfos(0);
        }
    }

    /// <summary>
    /// class to query the dacq-groups, the channels per group, the channel-type and group-available channel numbers  
    /// </summary>
    public class CSCUDacqGroupChannelSelectionNet : SCUGroupSelectionBase
    {

        /// <summary>
        /// Has no state of its own. The CBelneVia object is handed to the base constructor.
        /// </summary>
        public CSCUDacqGroupChannelSelectionNet(CBelneVia mcsusb)
            : base(mcsusb)
        {
        }
    }


}
