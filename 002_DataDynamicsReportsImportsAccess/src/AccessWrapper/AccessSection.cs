/*
 * Wraps one report section, adding page-break, repeat, height, color and keep-together reads to
 * the shared Visible, Name and SpecialEffect properties. Sections are obtained from
 * AccessReport.OpenSection, and each section hands out its own control collections.
 */
using System;
using System.Globalization;

namespace DataDynamics.Reports.Imports.Access.AccessWrapper
{
    /// <summary>
    /// Represents a single report section.
    /// </summary>
    internal class AccessSection : AccessCommonBase
    {
        public AccessSection(object unmanagedSectionObject)
            : base(unmanagedSectionObject)
        {     
        }
        public byte ForceNewPage
        {
            get {return (byte)AccessHelper.GetProperty(UnmanagedObject, "ForceNewPage");}
        }
        public bool RepeatSection
        {
            get { return (bool)AccessHelper.GetProperty(UnmanagedObject, "RepeatSection"); }
        }
        public int Height
        {
            get 
            {
                object value = AccessHelper.GetProperty(UnmanagedObject, "Height");
                // Converted with Convert.ToInt32, so any numeric boxed type returned by COM is
                // accepted, unlike the direct casts used for the byte and bool properties.
                return Convert.ToInt32(value, CultureInfo.InvariantCulture);
            }
        }
        public int BackColor
        {
            get 
            {
                object value = AccessHelper.GetProperty(UnmanagedObject, "BackColor");
                return Convert.ToInt32(value, CultureInfo.InvariantCulture);
            }
        }
        public bool KeepTogether
        {
            get { return (bool)AccessHelper.GetProperty(UnmanagedObject, "KeepTogether"); }
        }
        /// <summary>
        /// Each call builds a new AccessControlCollection with its own cache, so the caller owns
        /// and disposes each one; wrappers from two calls are separate instances.
        /// </summary>
        public AccessControlCollection OpenControlCollection()
        {
            object unmanagedControlCollection = AccessHelper.GetProperty(UnmanagedObject, "Controls");
            return new AccessControlCollection(unmanagedControlCollection);
        }
    }
}
