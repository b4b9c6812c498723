/*
 * Describes the acquisition groups of MEAPark devices, identified by
 * MEAPark_DacqGroupChannelEnumNet values, and offers forwarding wrappers for group queries.
 * MeaParkGroupInfo stores one group's ID, channel count, group type and optional analog and
 * data-format values exactly as given. CDeviceGroupChannelInfoMEAParkNet is the element type of
 * the list that GetDeviceGroupChannelInfos returns. Every public method of
 * MeaParkGroupSelectionBase calls a same-named overload with one extra trailing argument, always
 * 0. The two pointer methods are the exception: they return the caller's own buffer instead of the
 * overload's result.
 */
using System;
using System.Collections.Generic;

namespace Branelor.Usb
{
    // FOR MEAPark devices

    public class MeaParkGroupInfo
    {
        /// <summary>
        /// Enum-typed, so GetGroupID results can be stored here directly. An explicit cast could
        /// still insert an integer that names no enum member.
        /// </summary>
        public MEAPark_DacqGroupChannelEnumNet GroupID;
        /// <summary>
        /// Signed, while GetGroupNumberOfChannels returns uint, so copying that value in requires
        /// an explicit cast.
        /// </summary>
        public Int32 NumberOfChannels;

        public DacqMeaGroupTypeEnumNet GroupType;

        /// <summary>
        /// Each Int32? field, starting here, may hold null. The constructor stores null unchanged,
        /// so callers must test HasValue before reading Value.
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
        /// Assigns every argument to its field and validates none of them. Eight parameters share
        /// the type Int32?, so exchanging two of them, for example minrange and maxrange, compiles
        /// and stores swapped values without any error.
        /// </summary>
        public MeaParkGroupInfo(
                                MEAPark_DacqGroupChannelEnumNet id,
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
    /// Has no members of its own. Its constructor passes all thirteen arguments straight to
    /// MeaParkGroupInfo in the same order.
    /// </summary>
    public class CDeviceGroupChannelInfoMEAParkNet : MeaParkGroupInfo
    {
        public CDeviceGroupChannelInfoMEAParkNet(
                                                     MEAPark_DacqGroupChannelEnumNet id,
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

    public partial class MeaParkGroupSelectionBase : CBranelorUsbFunctionNet
    {
        /// <summary>
        /// A raw unmanaged pointer that the garbage collector does not track or free. It needs an
        /// unsafe context and is reachable only from this partial class.
        /// </summary>
        private unsafe MeaParkSelectionNative* m_pDacqGroupChannelSelection;

        /// <summary>
        /// Gets the number of supported dacq groups 
        /// </summary>
        public uint GetNumberOfSupportedGroups()
        {
            // Passes 0 as the trailing argument and returns the overload's count unchanged.
            return GetNumberOfSupportedGroups(0);
        }

        public MEAPark_DacqGroupChannelEnumNet GetGroupID(uint index)
        {
            // The MEAPark_DacqGroupChannelEnumNet result is the type the groupID parameters below
            // take, so it can be handed to them directly.
            return GetGroupID(index, 0);
        }

        /// <summary>
        /// Gets the number of channels of a specific group.
        /// </summary>
        public uint GetGroupNumberOfChannels(MEAPark_DacqGroupChannelEnumNet groupID)
        {
            // Forwards groupID and 0 and returns the overload's uint.
            return GetGroupNumberOfChannels(groupID, 0);
        }

        /// <summary>
        /// Gets the channel type of the channels
        /// </summary>
        public DacqMeaGroupTypeEnumNet GetGroupType(MEAPark_DacqGroupChannelEnumNet groupID)
        {
            // Returns the overload's group type as is.
            return GetGroupType(groupID, 0);
        }

        public void EnableChannelsInGroup(MEAPark_DacqGroupChannelEnumNet groupID, List<Boolean> EnabledChannelsBitMap)
        {
            // The overload works on the caller's own List<Boolean> instance, since lists are
            // reference types, and no copy is made here.
            EnableChannelsInGroup(groupID, EnabledChannelsBitMap, 0);
        }

        public List<Boolean> GetEnabledChannelsInGroup(MEAPark_DacqGroupChannelEnumNet groupID)
        {
            // Returns whichever list object the overload produces, without copying it.
            return GetEnabledChannelsInGroup(groupID, 0);
        }

        /// <summary>
        /// Gets the current samples size of channels in a group which means the number of bytes of a single sample value
        /// </summary>
        public SampleSizeNet GetGroupSampleSize(MEAPark_DacqGroupChannelEnumNet groupID)
        {
            return GetGroupSampleSize(groupID, 0);
        }

        public AnalogUnitEnumNet GetGroupPhysicalAnalogUnit(MEAPark_DacqGroupChannelEnumNet groupID)
        {
            return GetGroupPhysicalAnalogUnit(groupID, 0);
        }

        /// <summary>
        /// The AnalogRangeInfo3 storage behind a belongs to the caller and must stay valid during
        /// the call. The method returns that same pointer after the overload runs, and any value
        /// the overload returns is not kept.
        /// </summary>
        public unsafe AnalogRangeInfo3* GetGroupAnalogRangeInfos(AnalogRangeInfo3* a, MEAPark_DacqGroupChannelEnumNet groupID)
        {
            GetGroupAnalogRangeInfos(a, groupID, 0);
            return a;
        }

        public unsafe AnalogResolutionInfo2* GetGroupAnalogResolutionInfos(AnalogResolutionInfo2* a, MEAPark_DacqGroupChannelEnumNet groupID)
        {
            // Same pattern as the range method: the pointer a comes back unchanged, so the result
            // is the caller's memory.
            GetGroupAnalogResolutionInfos(a, groupID, 0);
            return a;
        }

        public uint GetGroupAnalogBitWidth(MEAPark_DacqGroupChannelEnumNet groupID)
        {
            // Passes groupID along with 0 and returns the overload's uint unchanged.
            return GetGroupAnalogBitWidth(groupID, 0);
        }

        public List<CDeviceGroupChannelInfoMEAParkNet> GetDeviceGroupChannelInfos()
        {
            // Returns the overload's list directly. Its elements are
            // CDeviceGroupChannelInfoMEAParkNet, so each GroupID is a MEAPark enum value.
            return GetDeviceGroupChannelInfos(0);
        }
    }

    /// <summary>
    /// class to query the dacq-groups, the channels per group, the channel-type and group-available channel numbers  
    /// </summary>
    public class CMEAParkDacqGroupChannelSelectionNet : MeaParkGroupSelectionBase
    {

        /// <summary>
        /// Has no state of its own. The CBelneVia object is passed directly to the base constructor.
        /// </summary>
        public CMEAParkDacqGroupChannelSelectionNet(CBelneVia mcsusb)
            : base(mcsusb)
        {
      
        }
    }


}
