/*
 * Shared base for labels and text boxes. It adds font, text color, alignment, orientation and
 * inner-margin reads to the background properties. Each value is fetched from the COM control on
 * every access, with no caching.
 */
using System;
using System.Globalization;

namespace DataDynamics.Reports.Imports.Access.AccessWrapper.Controls
{
    internal abstract class AccessTextControlBase : AccessBackgroundControlBase
    {
        public AccessTextControlBase(object unmanagedTextControlObject)
            : base(unmanagedTextControlObject)
        {
        }
        public int ForeColor
        {
            get 
            {
                object value = AccessHelper.GetProperty(UnmanagedObject, "ForeColor");
                // Only ForeColor is passed through Convert.ToInt32; the other properties here are
                // unboxed directly and need the exact boxed type.
                return Convert.ToInt32(value, CultureInfo.InvariantCulture);
            }
        }
        public short FontWeight
        {
            // FontWeight and FontSize are unboxed to short, so a COM value boxed as any other
            // numeric type throws InvalidCastException.
            get { return (short)AccessHelper.GetProperty(UnmanagedObject, "FontWeight"); }
        }
        public bool FontUnderline
        {
            get { return (bool)AccessHelper.GetProperty(UnmanagedObject, "FontUnderline"); }
        }
        public string FontName
        {
            get { return (string)AccessHelper.GetProperty(UnmanagedObject, "FontName"); }
        }
        public short FontSize
        {
            get { return (short)AccessHelper.GetProperty(UnmanagedObject, "FontSize"); }
        }
        public bool FontItalic
        {
            get { return (bool)AccessHelper.GetProperty(UnmanagedObject, "FontItalic"); }
        }
        public byte TextAlign
        {
            get { return (byte)AccessHelper.GetProperty(UnmanagedObject, "TextAlign"); }
        }
        public bool Vertical
        {
            get { return (bool)AccessHelper.GetProperty(UnmanagedObject, "Vertical"); }
        }
        /// <summary>
        /// These are the control's own text margins, separate from the page margins on
        /// AccessPrinter, and they are unboxed as short rather than converted.
        /// </summary>
        public short TopMargin
        {
            get { return (short)AccessHelper.GetProperty(UnmanagedObject, "TopMargin"); }
        }
        public short BottomMargin
        {
            get { return (short)AccessHelper.GetProperty(UnmanagedObject, "BottomMargin"); }
        }
        public short LeftMargin
        {
            get { return (short)AccessHelper.GetProperty(UnmanagedObject, "LeftMargin"); }
        }
        public short RightMargin
        {
            get { return (short)AccessHelper.GetProperty(UnmanagedObject, "RightMargin"); }
        }
    }
}
