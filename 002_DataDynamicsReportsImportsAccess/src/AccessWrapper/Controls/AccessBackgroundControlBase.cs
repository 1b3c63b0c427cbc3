/*
 * Adds background color and fill style reads to control wrappers that have a fill; rectangles,
 * images and text controls derive from it.
 */
using System;
using System.Globalization;

namespace DataDynamics.Reports.Imports.Access.AccessWrapper.Controls
{
    /// <summary>
    /// Contains elements common to all highlightable report elements in AccessReports.
    /// </summary>
    internal abstract class AccessBackgroundControlBase : AccessControlBase
    {
        protected AccessBackgroundControlBase(object unmanagedControlObject)
            : base(unmanagedControlObject)
        {
        }

        public int BackColor
        {
            get 
            {
                // The color goes through Convert.ToInt32, so any numeric COM type is accepted,
                // while BackStyle needs the value boxed as exactly a byte.
                object value = AccessHelper.GetProperty(UnmanagedObject, "backColor");
                return Convert.ToInt32(value, CultureInfo.InvariantCulture);
            }
        }
        public byte BackStyle
        {
            get { return (byte)AccessHelper.GetProperty(UnmanagedObject, "backStyle"); }
        }
    }
}
