using System;
using System.Globalization;

namespace DataDynamics.Reports.Imports.Access.AccessWrapper
{
    /// <summary>
    /// The AccessPrinter represents the page layout and size.
    /// </summary>
    internal class AccessPrinter : AccessObjectBase
    {
        /// <summary>
        /// AccessPrinter objects are never created directly.
        /// </summary>
        /// <param name="unmanagedPrinterObject">Unmanaged COM printer object.</param>
        internal AccessPrinter(object unmanagedPrinterObject) : base(unmanagedPrinterObject)
        {
        }

        /// <summary>
        /// Top margin of report.
        /// </summary>
        internal int TopMargin
        {
            get 
            {
                object value = AccessHelper.GetProperty(UnmanagedObject, "TopMargin");
                // The page margins are converted rather than unboxed, so any integral boxed type
                // is accepted.
                return Convert.ToInt32(value, CultureInfo.InvariantCulture);
            }
        }
        /// <summary>
        /// Bottom margin of report.
        /// </summary>
        internal int BottomMargin
        {
            get 
            {
                object value = AccessHelper.GetProperty(UnmanagedObject, "BottomMargin");
                return Convert.ToInt32(value, CultureInfo.InvariantCulture);
            }
        }
        /// <summary>
        /// Left margin of report.
        /// </summary>
        internal int LeftMargin
        {
            get 
            {
                object value = AccessHelper.GetProperty(UnmanagedObject, "LeftMargin");
                return Convert.ToInt32(value, CultureInfo.InvariantCulture);
            }
        }
        /// <summary>
        /// Right margin of report.
        /// </summary>
        internal int RightMargin
        {
            get 
            {
                object value = AccessHelper.GetProperty(UnmanagedObject, "RightMargin");
                return Convert.ToInt32(value, CultureInfo.InvariantCulture);
            }
        }
        /// <summary>
        /// Spacing between columns.
        /// </summary>
        internal int ColumnSpacing
        {
            get 
            {
                object value = AccessHelper.GetProperty(UnmanagedObject, "ColumnSpacing");
                return Convert.ToInt32(value, CultureInfo.InvariantCulture);
            }
        }
        /// <summary>
        /// How many columns are being used.
        /// </summary>
        internal int ColumnCount
        {
            get
            {
                // The column count comes from the ItemsAcross property.
                object value = AccessHelper.GetProperty(UnmanagedObject, "ItemsAcross");
                return Convert.ToInt32(value, CultureInfo.InvariantCulture);
            }
        }
        /// <summary>
        /// Width of column.
        /// </summary>
        internal int ColumnWidth
        {
            get
            {
                // The column width comes from the ItemSizeWidth property.
                object value = AccessHelper.GetProperty(UnmanagedObject, "ItemSizeWidth");
                return Convert.ToInt32(value, CultureInfo.InvariantCulture);
            }
        }
        /// <summary>
        /// Are we using the default paper size?
        /// </summary>
        internal bool IsDefaultSize
        {
            // This must be a boxed bool, or the unboxing cast throws.
            get { return (bool)AccessHelper.GetProperty(UnmanagedObject, "DefaultSize"); }                
        }
        /// <summary>
        /// What paper size are we using.
        /// </summary>
        internal int PaperSize
        {
            // PaperSize is unboxed directly as int, unlike the converted properties above. Any
            // other boxed type throws.
            get { return (int)AccessHelper.GetProperty(UnmanagedObject, "PaperSize"); }
        }        
     }
 }
