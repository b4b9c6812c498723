/*
 * Holds one filter setting as read-only values: corner frequency in millihertz, order, band,
 * family, type and an active flag. It is built either from explicit arguments or by copying from a
 * FilterConfiguration_t pointer, and it can be written back into a FilterConfiguration_t that the
 * caller supplies. The unmanaged struct stores the active flag as an integer, so both copy
 * directions convert between that integer and bool. ToString and the properties expose the stored
 * values, and frequency is also offered in hertz.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;

namespace Branelor.Usb
{
    public class FilterConfiguration
    {
        public FilterConfiguration(UInt32 CornerFrequenzymHz, UInt32 Order,
            FilterBandEnumNet FilterBand, FilterFamilyEnumNet FilterFamily, FilterTypeEnumNet FilterType,
            [MarshalAs(UnmanagedType.U1)]bool Active)
        {
            _cornerFrequency_mHz = CornerFrequenzymHz;
            _order = Order;
            _filterBand = FilterBand;
            _filterFamily = FilterFamily;
            _filterType = FilterType;
            _filterActive = Active;
        }
        /// <summary>
        /// Any nonzero FilterActive value reads as active, not only 1; for example, 2 gives true.
        /// </summary>
        unsafe internal FilterConfiguration(FilterConfiguration_t* filterConfiguration)
        {
            this._cornerFrequency_mHz = filterConfiguration->CornerFrequency_mHz;
            this._order = filterConfiguration->Order;
            this._filterBand = filterConfiguration->FilterBand;
            this._filterFamily = filterConfiguration->FilterFamily;
            this._filterType = filterConfiguration->FilterType;
            bool aa = ((filterConfiguration->FilterActive) == 0);
            this._filterActive = !aa;
        }
        /// <summary>
        /// Writes into the struct the caller passed and returns that same pointer. No memory is
        /// allocated here, so the pointer must refer to valid writable storage.
        /// </summary>
        unsafe internal FilterConfiguration_t* GetUnManaged(FilterConfiguration_t* a)
        {
            a->CornerFrequency_mHz = this._cornerFrequency_mHz;
            a->Order = this._order;
            a->FilterBand = this._filterBand;
            a->FilterFamily = this._filterFamily;
            a->FilterType = this._filterType;
            // The flag is normalised to 0 or 1, so a round trip through the pointer constructor
            // turns any nonzero value into 1.
            int FilterActive;
            if (!this._filterActive) FilterActive = 0;
            else FilterActive = 1;
            a->FilterActive = FilterActive;
            return a;
        }
        // ############################# Member #################################

        #region member
        private UInt32 _cornerFrequency_mHz;
        private UInt32 _order;
        private FilterBandEnumNet _filterBand;
        private FilterFamilyEnumNet _filterFamily;
        private FilterTypeEnumNet _filterType;
        [MarshalAs(UnmanagedType.U1)]bool _filterActive;
        #endregion member
        // ############################# Function ################################

        #region Function
        /// <summary>
        /// Returns a string which identify the filter configuration
        /// </summary>
        public override string ToString()
        {
            String _active;
            if (this._filterActive) _active = "Active";
            else _active = "Inactive";

            // Dividing by 1000.0 forces floating-point division, and the result is in hertz to
            // match the " Hz " label. For example, 1500 mHz gives 1.5, printed as "1.5". The "0.0"
            // format keeps one decimal, so 1234 mHz prints as "1.2".
            double kHz = this._cornerFrequency_mHz / 1000.0;
            UInt32 _O = this._order;
            FilterBandEnumNet _B = this._filterBand;
            FilterFamilyEnumNet _F = this._filterFamily;
            FilterTypeEnumNet _T = this._filterType;

            // Parts appear in the order type, family, band, order, frequency and state, separated
            // by spaces, with the enums shown by name. An active fourth-order filter at 1500 mHz
            // therefore ends in "Order 4 1.5 Hz Active".
            return _T.ToString() + " " + _F.ToString() + " " + _B.ToString() + " Order " + _O.ToString() + " " + kHz.ToString("0.0") + " Hz " + _active;
        }
        #endregion Function
        // ################################# Property ############################

        #region Property

        /// <summary>
        /// Corner frequency of the filter in millihertz
        /// </summary>
        public UInt32 CornerFrequencymHz
        {
            get
            { return this._cornerFrequency_mHz; }
        }
        /// <summary>
        /// Corner frequency of the filter in hertz
        /// </summary>
        public double CornerFrequency
        {
            // Casting to double before dividing by the integer 1000 avoids integer division, which
            // would turn 1500 into 1 instead of 1.5.
            get
            { return (((double)this._cornerFrequency_mHz) / 1000); }
        }
        /// <summary>
        /// Order of the filter
        /// </summary>
        public UInt32 Order
        {
            get
            { return this._order; }
        }

        /// <summary>
        /// Type of the filter band
        /// </summary>
        public FilterBandEnumNet FilterBand
        {
            get
            { return this._filterBand; }
        }
        /// <summary>
        /// Type of filter family
        /// </summary>
        public FilterFamilyEnumNet FilterFamily
        {
            get
            { return this._filterFamily; }
        }
        /// <summary>
        /// Property returns the filter type
        /// </summary>
        public FilterTypeEnumNet FilterType
        {
            get
            { return this._filterType; }
        }
        /// <summary>
        /// Property returns weither the filter is active or not
        /// </summary>
        public bool FilterActive
        {
            // The U1 attribute requests a one-byte bool when this getter's return value is
            // marshalled to native code.
            [return: MarshalAs(UnmanagedType.U1)]
            get
            {
                return this._filterActive;
            }
        }
        #endregion Property
    }
}
