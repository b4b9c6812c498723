/*
 * Describes the acquisition groups of MEA2100-256 devices, identified by
 * MEA2100_256DacqGroupChannelEnumNet values, and forwards group queries through one-line wrappers.
 * Mea2100256GroupInfo stores one group's ID, channel count, group type and optional analog and
 * data-format values without checks. CDeviceGroupChannelInfoMEA2100_256Net is the element type of
 * the list that GetDeviceGroupChannelInfos returns. Every public method of
 * Mea2100256GroupSelectionBase calls a same-named overload with one extra trailing argument,
 * always 0, and returns its result. The exceptions are the two pointer methods, which return the
 * buffer the caller supplied.
 */
using System;
using System.Collections.Generic;

namespace Branelor.Usb
{
    // FOR MEA2100-256 ...
    public class Mea2100256GroupInfo
    {
        /// <summary>
        /// Enum-typed, so the value from GetGroupID can be stored here without conversion. Casting
        /// still lets an integer with no named member end up in this field.
        /// </summary>
        public MEA2100_256DacqGroupChannelEnumNet GroupID;
        /// <summary>
        /// Signed Int32, whereas GetGroupNumberOfChannels returns uint, so assigning that result
        /// needs an explicit cast.
        /// </summary>
        public Int32 NumberOfChannels;

        public DacqMeaGroupTypeEnumNet GroupType;

        /// <summary>
        /// Like the other Int32? fields, this may be null, and nothing replaces null with a
        /// default, so readers must test HasValue first.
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
        /// Places each argument in its matching field and validates nothing. Swapping two of the
        /// eight Int32? arguments, for example rangeexponent and resolutionexponent, still compiles
        /// and stores the values in the wrong fields.
        /// </summary>
        public Mea2100256GroupInfo(
                                   MEA2100_256DacqGroupChannelEnumNet id,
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
    /// Adds nothing to Mea2100256GroupInfo. Its constructor forwards all thirteen arguments
    /// unchanged and in the declared order.
    /// </summary>
    public class CDeviceGroupChannelInfoMEA2100_256Net : Mea2100256GroupInfo
    {
        public CDeviceGroupChannelInfoMEA2100_256Net(
                                                     MEA2100_256DacqGroupChannelEnumNet id,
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

    public partial class Mea2100256GroupSelectionBase : CBranelorUsbFunctionNet
    {
        /// <summary>
        /// A raw unmanaged pointer outside garbage-collector tracking. Only unsafe code in this
        /// partial class can read or write it.
        /// </summary>
        private unsafe Mea2100256SelectionNative* m_pDacqGroupChannelSelection;

        /// <summary>
        /// Gets the number of supported dacq groups 
        /// </summary>
        public uint GetNumberOfSupportedGroups()
        {
            // Calls the overload with 0 as the trailing argument and returns its count unchanged.
            return GetNumberOfSupportedGroups(0);
        }

        public MEA2100_256DacqGroupChannelEnumNet GetGroupID(uint index)
        {
            // Yields a MEA2100_256DacqGroupChannelEnumNet, the type every groupID parameter below
            // expects, so GetGroupID results can be fed to them directly.
            return GetGroupID(index, 0);
        }

        /// <summary>
        /// Gets the number of channels of a specific group.
        /// </summary>
        public uint GetGroupNumberOfChannels(MEA2100_256DacqGroupChannelEnumNet groupID)
        {
            // Forwards groupID and 0 and returns the overload's uint as is.
            return GetGroupNumberOfChannels(groupID, 0);
        }

        /// <summary>
        /// Gets the channel type of the channels
        /// </summary>
        public DacqMeaGroupTypeEnumNet GetGroupType(MEA2100_256DacqGroupChannelEnumNet groupID)
        {
            // Returns the group type reported by the overload unchanged.
            return GetGroupType(groupID, 0);
        }

        public void EnableChannelsInGroup(MEA2100_256DacqGroupChannelEnumNet groupID, List<Boolean> EnabledChannelsBitMap)
        {
            // Because List<Boolean> is a reference type, the overload receives the caller's list
            // object itself rather than a copy.
            EnableChannelsInGroup(groupID, EnabledChannelsBitMap, 0);
        }

        public List<Boolean> GetEnabledChannelsInGroup(MEA2100_256DacqGroupChannelEnumNet groupID)
        {
            // Hands back the overload's list object without copying it.
            return GetEnabledChannelsInGroup(groupID, 0);
        }

        /// <summary>
        /// Gets the current samples size of channels in a group which means the number of bytes of a single sample value
        /// </summary>
        public SampleSizeNet GetGroupSampleSize(MEA2100_256DacqGroupChannelEnumNet groupID)
        {
            return GetGroupSampleSize(groupID, 0);
        }

        public AnalogUnitEnumNet GetGroupPhysicalAnalogUnit(MEA2100_256DacqGroupChannelEnumNet groupID)
        {
            return GetGroupPhysicalAnalogUnit(groupID, 0);
        }

        /// <summary>
        /// a must point to caller-owned AnalogRangeInfo3 memory that stays valid for the duration
        /// of the call. After the overload runs, the method returns that same pointer, and any
        /// value the overload produces is discarded.
        /// </summary>
        public unsafe AnalogRangeInfo3* GetGroupAnalogRangeInfos(AnalogRangeInfo3* a, MEA2100_256DacqGroupChannelEnumNet groupID)
        {
            GetGroupAnalogRangeInfos(a, groupID, 0);
            return a;
        }

        public unsafe AnalogResolutionInfo2* GetGroupAnalogResolutionInfos(AnalogResolutionInfo2* a, MEA2100_256DacqGroupChannelEnumNet groupID)
        {
            // Mirrors the range method: a is returned as given, so the result still refers to the
            // caller's storage.
            GetGroupAnalogResolutionInfos(a, groupID, 0);
            return a;
        }

        public uint GetGroupAnalogBitWidth(MEA2100_256DacqGroupChannelEnumNet groupID)
        {
            // Passes groupID and 0 and returns the overload's uint unchanged.
            return GetGroupAnalogBitWidth(groupID, 0);
        }

        public List<CDeviceGroupChannelInfoMEA2100_256Net> GetDeviceGroupChannelInfos()
        {
            // Returns the overload's list as is. Each element is a
            // CDeviceGroupChannelInfoMEA2100_256Net whose GroupID uses the MEA2100-256 enum.
            return GetDeviceGroupChannelInfos(0);
        }
    }

    /// <summary>
    /// class to query the dacq-groups, the channels per group, the channel-type and group-available channel numbers  
    /// </summary>
    public class CMEA2100_256DacqGroupChannelSelectionNet : Mea2100256GroupSelectionBase
    {

        /// <summary>
        /// Keeps no fields. The CBelneVia object goes straight to the base constructor.
        /// </summary>
        public CMEA2100_256DacqGroupChannelSelectionNet(CBelneVia mcsusb)
            : base(mcsusb)
        {
        }
    }


}
