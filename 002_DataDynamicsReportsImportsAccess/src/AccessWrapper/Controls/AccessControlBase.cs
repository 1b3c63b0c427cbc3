/*
 * Base for every control wrapper built by AccessControlFactory. It adds reads for the section a
 * control sits in, its tag, position, size and border, on top of the common properties. Each
 * property queries the COM control on every access. Tag, size and border properties are virtual so
 * that page breaks can return fixed values.
 */
using System;
using System.Globalization;

namespace DataDynamics.Reports.Imports.Access.AccessWrapper.Controls
{
    /// <summary>
    /// Defines the basic properties inherited by every AccessControl.
    /// </summary>
    internal abstract class AccessControlBase : AccessCommonBase
    {                
        protected AccessControlBase(object unmanagedControlObject)
            : base(unmanagedControlObject)
        {
        }

        public SectionIndex Section
        {
            get 
            {
                object value = AccessHelper.GetProperty(UnmanagedObject, "Section");
                // The COM value is an ordinal number, wrapped in the same SectionIndex type that
                // AccessReport.OpenSection takes.
                return new SectionIndex(Convert.ToInt32(value, CultureInfo.InvariantCulture));
            }
        }   
        public virtual string Tag
        {
            get { return (string)AccessHelper.GetProperty(UnmanagedObject, "Tag"); }
        }
        public short Left
        {
            // Left, Top, Width and Height are unboxed straight to short, so the COM value must
            // arrive boxed as a 16-bit integer or the cast throws InvalidCastException.
            get { return (short)AccessHelper.GetProperty(UnmanagedObject, "Left"); }
        }
        public short Top
        {
            get { return (short)AccessHelper.GetProperty(UnmanagedObject, "Top"); }
        }
        public virtual short Width
        {
            get { return (short)AccessHelper.GetProperty(UnmanagedObject, "Width"); }
        }
        public virtual short Height
        {
            get { return (short)AccessHelper.GetProperty(UnmanagedObject, "Height"); }
        }
        public virtual byte BorderStyle
        {
            get { return (byte)AccessHelper.GetProperty(UnmanagedObject, "BorderStyle"); }
        }
        public virtual byte BorderWidth
        {
            get { return (byte)AccessHelper.GetProperty(UnmanagedObject, "BorderWidth"); }
        }
        public virtual int BorderColor
        {
            get 
            {
                // Unlike the short and byte properties, the color is passed through
                // Convert.ToInt32 and so accepts any numeric boxed type.
                object value = AccessHelper.GetProperty(UnmanagedObject, "borderColor");
                return Convert.ToInt32(value, CultureInfo.InvariantCulture);
            }
        }        
    }
}
