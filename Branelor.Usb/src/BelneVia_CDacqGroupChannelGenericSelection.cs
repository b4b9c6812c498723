/*
 * Describes the acquisition groups of a device as plain records and forwards group queries through
 * short wrappers. GenericGroupInfo stores a group's integer ID, its channel count, its group type
 * and optional analog and data-format values exactly as given. CDeviceGroupChannelInfoGenericNet
 * is the element type of the list that GetDeviceGroupChannelInfos returns. Every public method of
 * GenericGroupSelectionBase calls a same-named overload with one extra trailing argument, always
 * 0, and hands back that overload's result. The two pointer methods are the exception: they return
 * the buffer the caller passed in.
 */
using System;
using System.Collections.Generic;

namespace Branelor.Usb
{
    /// <summary>
    /// Holds one group's description in public mutable fields. Nothing is validated, so any Int32?
    /// field may be null, and readers must test HasValue before using it.
    /// </summary>
    public class GenericGroupInfo
    {
        /// <summary>
        /// A plain int here, unlike the enum-typed GroupID of the other group records, so any
        /// integer the caller passes is kept.
        /// </summary>
        public int GroupID;
        /// <summary>
        /// Signed Int32, while GetGroupNumberOfChannels returns uint, so copying that count into
        /// this field needs an explicit cast.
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
        /// Copies each argument into the field it names, with no checks. Eight parameters share the
        /// type Int32?, so swapping two of them, for example maxrange and minrange, still compiles
        /// and silently stores the wrong values.
        /// </summary>
        public GenericGroupInfo(
                                int id,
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
    /// Adds no members. Its constructor passes all thirteen arguments unchanged and in the same
    /// order to GenericGroupInfo, so an instance carries exactly the base fields.
    /// </summary>
    public class CDeviceGroupChannelInfoGenericNet : GenericGroupInfo
    {
        public CDeviceGroupChannelInfoGenericNet(
                                                 int id,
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

    public partial class GenericGroupSelectionBase : CBranelorUsbFunctionNet
    {
        /// <summary>
        /// A raw unmanaged pointer that the garbage collector neither tracks nor frees. Any access
        /// needs an unsafe context, and being private it is reachable only from code of this
        /// partial class.
        /// </summary>
        private unsafe GenericSelectionNative* m_pDacqGroupChannelSelection;

        /// <summary>
        /// Gets the number of supported dacq groups 
        /// </summary>
        public uint GetNumberOfSupportedGroups()
        {
            // Passes 0 as the trailing argument and returns the overload's count unchanged.
            return GetNumberOfSupportedGroups(0);
        }

        /// <summary>
        /// The int result has the same type as the groupID parameter of the methods below, so it
        /// can be passed straight to them.
        /// </summary>
        public int GetGroupID(uint index)
        {
            return GetGroupID(index, 0);
        }

        /// <summary>
        /// Gets the number of channels of a specific group.
        /// </summary>
        public uint GetGroupNumberOfChannels(Int32 groupID)
        {
            // Returns the overload's uint result as is, with 0 added as the last argument.
            return GetGroupNumberOfChannels(groupID, 0);
        }

        /// <summary>
        /// Gets the channel type of the channels
        /// </summary>
        public DacqMeaGroupTypeEnumNet GetGroupType(Int32 groupID)
        {
            return GetGroupType(groupID, 0);
        }

        /// <summary>
        /// List&lt;Boolean&gt; is a reference type, so the overload receives this very list object,
        /// not a copy. Any change that overload makes to it is visible to the caller.
        /// </summary>
        public void EnableChannelsInGroup(Int32 groupID, List<Boolean> EnabledChannelsBitMap)
        {
            EnableChannelsInGroup(groupID, EnabledChannelsBitMap, 0);
        }

        /// <summary>
        /// No copy is made here, so the caller gets whatever list object the overload returns.
        /// </summary>
        public List<Boolean> GetEnabledChannelsInGroup(Int32 groupID)
        {
            return GetEnabledChannelsInGroup(groupID, 0);
        }

        /// <summary>
        /// Gets the current samples size of channels in a group which means the number of bytes of a single sample value
        /// </summary>
        public SampleSizeNet GetGroupSampleSize(Int32 groupID)
        {
            return GetGroupSampleSize(groupID, 0);
        }

        public AnalogUnitEnumNet GetGroupPhysicalAnalogUnit(Int32 groupID)
        {
            return GetGroupPhysicalAnalogUnit(groupID, 0);
        }

        /// <summary>
        /// The caller owns the AnalogRangeInfo3 storage behind a, and it must stay valid for the
        /// whole call. The method returns that same pointer after the overload runs, and any value
        /// the overload produces is not used.
        /// </summary>
        public unsafe AnalogRangeInfo3* GetGroupAnalogRangeInfos(AnalogRangeInfo3* a, Int32 groupID)
        {
            GetGroupAnalogRangeInfos(a, groupID, 0);
            return a;
        }

        /// <summary>
        /// Works like GetGroupAnalogRangeInfos: the same pointer a comes back, so the result is
        /// caller-owned memory.
        /// </summary>
        public unsafe AnalogResolutionInfo2* GetGroupAnalogResolutionInfos(AnalogResolutionInfo2* a, Int32 groupID)
        {
            GetGroupAnalogResolutionInfos(a, groupID, 0);
            return a;
        }

        public uint GetGroupAnalogBitWidth(Int32 groupID)
        {
            // Forwards groupID with 0 and returns the overload's uint unchanged.
            return GetGroupAnalogBitWidth(groupID, 0);
        }

        /// <summary>
        /// Returns the overload's list as is. Each element is a CDeviceGroupChannelInfoGenericNet,
        /// whose GroupID is a plain int.
        /// </summary>
        public List<CDeviceGroupChannelInfoGenericNet> GetDeviceGroupChannelInfos()
        {
            return GetDeviceGroupChannelInfos(0);
        }
    }

    /// <summary>
    /// class to query the dacq-groups, the channels per group, the channel-type and group-available channel numbers  
    /// </summary>
    public class CDacqGroupChannelGenericSelectionNet : GenericGroupSelectionBase
    {

        /// <summary>
        /// Has no state of its own. The CBelneVia object goes straight to the base constructor.
        /// </summary>
        public CDacqGroupChannelGenericSelectionNet(CBelneVia mcsusb)
            : base(mcsusb)
        {
        }
    }


}
