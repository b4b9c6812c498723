/*
 * Describes the acquisition groups of a device whose group IDs are values of
 * DacqGroupChannelEnumNet, and forwards group queries through thin wrappers. DacqGroupInfo stores
 * a group's ID, channel count, group type and optional analog and data-format values as given.
 * CDeviceGroupChannelInfoNet is the element type that GetDeviceGroupChannelInfos returns. Every
 * public method of DacqGroupSelectionBase calls a same-named overload with one more trailing
 * argument, always 0. The two pointer methods hand back the caller's own buffer rather than the
 * overload's result.
 */
using System;
using System.Collections.Generic;

namespace Branelor.Usb
{
    /// <summary>
    /// A record with public mutable fields and no validation. Each Int32? field may be null, so
    /// readers must check HasValue first.
    /// </summary>
    public class DacqGroupInfo
    {
        /// <summary>
        /// Typed as DacqGroupChannelEnumNet, so the value returned by GetGroupID can be stored here
        /// without conversion. C# still lets a cast put any integer into an enum, so the value is
        /// not guaranteed to be a named member.
        /// </summary>
        public DacqGroupChannelEnumNet GroupID;
        /// <summary>
        /// Signed, while GetGroupNumberOfChannels returns uint, so filling it from that method
        /// needs an explicit cast.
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
        /// Stores each argument in its matching field and checks nothing. Eight of the parameters
        /// are Int32?, so passing resolution and resolutionexponent in the wrong order compiles and
        /// goes unnoticed.
        /// </summary>
        public DacqGroupInfo(
                             DacqGroupChannelEnumNet id,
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
    /// Carries nothing beyond DacqGroupInfo. Its constructor forwards all thirteen arguments in
    /// their declared order.
    /// </summary>
    public class CDeviceGroupChannelInfoNet : DacqGroupInfo
    {
        public CDeviceGroupChannelInfoNet(
                                         DacqGroupChannelEnumNet id,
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

    public partial class DacqGroupSelectionBase : CBranelorUsbFunctionNet
    {
        /// <summary>
        /// An unmanaged pointer outside garbage-collector control. Reading it needs an unsafe
        /// context, and only members of this partial class can reach it.
        /// </summary>
        private unsafe DacqSelectionNative* m_pDacqGroupChannelSelection;

        /// <summary>
        /// Gets the number of supported dacq groups 
        /// </summary>
        public uint GetNumberOfSupportedGroups()
        {
            // Adds 0 as the trailing argument and returns the overload's count untouched.
            return GetNumberOfSupportedGroups(0);
        }

        public DacqGroupChannelEnumNet GetGroupID(uint index)
        {
            // The enum value returned here is the type the groupID parameters below expect, so an
            // index can be turned into an ID and used directly.
            return GetGroupID(index, 0);
        }

        /// <summary>
        /// Gets the number of channels of a specific group.
        /// </summary>
        public uint GetGroupNumberOfChannels(DacqGroupChannelEnumNet groupID)
        {
            // Returns the overload's uint as is. See the cast needed for
            // DacqGroupInfo.NumberOfChannels.
            return GetGroupNumberOfChannels(groupID, 0);
        }

        /// <summary>
        /// Gets the channel type of the channels
        /// </summary>
        public DacqMeaGroupTypeEnumNet GetGroupType(DacqGroupChannelEnumNet groupID)
        {
            return GetGroupType(groupID, 0);
        }

        /// <summary>
        /// The same List&lt;Boolean&gt; object reaches the overload, because a list is passed by
        /// reference, and no copy is taken.
        /// </summary>
        public void EnableChannelsInGroup(DacqGroupChannelEnumNet groupID, List<Boolean> EnabledChannelsBitMap)
        {
            EnableChannelsInGroup(groupID, EnabledChannelsBitMap, 0);
        }

        public List<Boolean> GetEnabledChannelsInGroup(DacqGroupChannelEnumNet groupID)
        {
            // Returns the overload's list object itself.
            return GetEnabledChannelsInGroup(groupID, 0);
        }

        /// <summary>
        /// Gets the current samples size of channels in a group which means the number of bytes of a single sample value
        /// </summary>
        public SampleSizeNet GetGroupSampleSize(DacqGroupChannelEnumNet groupID)
        {
            return GetGroupSampleSize(groupID, 0);
        }

        public AnalogUnitEnumNet GetGroupPhysicalAnalogUnit(DacqGroupChannelEnumNet groupID)
        {
            return GetGroupPhysicalAnalogUnit(groupID, 0);
        }

        /// <summary>
        /// The AnalogRangeInfo3 memory behind a belongs to the caller and must remain valid during
        /// the call. The method returns a itself, and any value the overload produces is dropped.
        /// </summary>
        public unsafe AnalogRangeInfo3* GetGroupAnalogRangeInfos(AnalogRangeInfo3* a, DacqGroupChannelEnumNet groupID)
        {
            GetGroupAnalogRangeInfos(a, groupID, 0);
            return a;
        }

        public unsafe AnalogResolutionInfo2* GetGroupAnalogResolutionInfos(AnalogResolutionInfo2* a, DacqGroupChannelEnumNet groupID)
        {
            // Same pattern as the range method: the returned pointer is the caller's own a.
            GetGroupAnalogResolutionInfos(a, groupID, 0);
            return a;
        }

        public uint GetGroupAnalogBitWidth(DacqGroupChannelEnumNet groupID)
        {
            // Forwards groupID and 0, then returns the overload's result unchanged.
            return GetGroupAnalogBitWidth(groupID, 0);
        }

        public List<CDeviceGroupChannelInfoNet> GetDeviceGroupChannelInfos()
        {
            // Passes the overload's list through. Its elements are CDeviceGroupChannelInfoNet, so
            // GroupID is enum-typed.
            return GetDeviceGroupChannelInfos(0);
        }
    }

    /// <summary>
    /// class to query the dacq-groups, the channels per group, the channel-type and group-available channel numbers  
    /// </summary>
    public class CDacqGroupChannelSelectionNet : DacqGroupSelectionBase
    {

        /// <summary>
        /// Has no state of its own. The CBelneVia object is passed on to the base constructor.
        /// </summary>
        public CDacqGroupChannelSelectionNet(CBelneVia mcsusb)
            : base(mcsusb)
        {
        }
    }


}
