using System;
using System.Globalization;

namespace DataDynamics.Reports.Imports.Access.AccessWrapper
{
    /// <summary>
    /// Represents a report grouping in Access.
    /// </summary>
    internal class AccessGroupLevel : AccessObjectBase
    {
        /// <summary>
        /// GroupLevel objects are never created directly.
        /// </summary>
        /// <param name="unmanagedGroupObject">IDispatch pointer to group object.</param>
        internal AccessGroupLevel(object unmanagedGroupObject)
            : base(unmanagedGroupObject)
        {
        }
        /// <summary>
        /// Whether we are sorting in ascending (true) or descending (false) order.
        /// </summary>
        internal bool SortOrder
        {
            // This must be a boxed bool, or the unboxing cast throws.
            get { return (bool)AccessHelper.GetProperty(UnmanagedObject, "SortOrder"); }
        }
        /// <summary>
        /// The expression for the grouping.
        /// </summary>
        internal string ControlSource
        {
            get { return (string)AccessHelper.GetProperty(UnmanagedObject, "ControlSource"); }
        }
        /// <summary>
        /// What we are grouping on.
        /// </summary>
        internal int GroupOn
        {
            get
            {
                object value = AccessHelper.GetProperty(UnmanagedObject, "GroupOn");
                // The value is converted rather than unboxed to tolerate varying integral types.
                return Convert.ToInt32(value, CultureInfo.InvariantCulture);
            }
        }
        /// <summary>
        /// Size of the interval of the group on which we break on.
        /// </summary>
        internal int GroupInterval
        {
            get 
            {
                object value = AccessHelper.GetProperty(UnmanagedObject, "GroupInterval");
                // The interval is read as raw from COM. How it is interpreted depends on GroupOn.
                return Convert.ToInt32(value, CultureInfo.InvariantCulture);
            }
        }
        /// <summary>
        /// No page breaks, single column or entire group (from MSDN).
        /// </summary>
        internal byte KeepTogether
        {
            // This must be a boxed byte, or the unboxing cast throws.
            get { return (byte)AccessHelper.GetProperty(UnmanagedObject, "KeepTogether"); }
        }
        /// <summary>
        /// Whether there is a group header.
        /// </summary>
        internal bool GroupHeader
        {
            // GroupHeader and GroupFooter only report whether the sections exist. The sections
            // themselves are opened through AccessReport.OpenSection.
            get { return (bool)AccessHelper.GetProperty(UnmanagedObject, "GroupHeader"); }
        }
        /// <summary>
        /// Whether there is a group footer.
        /// </summary>
        internal bool GroupFooter
        {
            get { return (bool)AccessHelper.GetProperty(UnmanagedObject, "GroupFooter"); }
        }
    }
}
