using System;
using System.Globalization;
using DataDynamics.Reports.Imports.Access.AccessWrapper.Controls;

namespace DataDynamics.Reports.Imports.Access.AccessWrapper
{
    /// <summary>
    /// AccessReport represents report properties and layout.
    /// </summary>
    internal class AccessReport : AccessObjectBase, IAccessImage
    {
        /// <summary>
        /// The owning application is kept so that Dispose can close this report through DoCmd. The
        /// application must stay undisposed until this report is disposed.
        /// </summary>
        private AccessApplication _application;
        private string _name;
        /// <summary>
        /// AccessReport objects cannot be created directly.
        /// </summary>
        /// <param name="unmanagedReportObject">Unmanaged Access.Report object.</param>
        internal AccessReport(AccessApplication owner, object unmanagedReportObject, string name) : base(unmanagedReportObject)
        {
            // A null owner is rejected here, because Dispose depends on it.
            if (owner == null)
            {
                throw new ArgumentNullException("owner");
            }
            _application = owner;
            // The name is stored because closing a report through DoCmd goes by name, not by
            // object reference.
            _name = name;
        }
        /// <summary>
        /// Opens the report printer object.  This object has information about margins and report size.
        /// </summary>
        /// <returns>An AccessPrinter object.</returns>
        internal AccessPrinter OpenPrinter()
        {
            // Each call creates a new AccessPrinter wrapper, which the caller must dispose.
            object accessPrinterObject = AccessHelper.GetProperty(UnmanagedObject, "Printer");
            return new AccessPrinter(accessPrinterObject);
        }
        /// <summary>
        /// Opens the specific report section for reading.  Controls existing in that section can then be examined.
        /// </summary>
        /// <param name="sectionIndex">AccessSectionIndex</param>
        /// <returns>An AccessSection object that holds a collection of AccessControl objects.</returns>
        internal AccessSection OpenSection(SectionIndex sectionIndex)
        {
            // Sections are looked up by SectionIndex.OrdinalIndex. The caller disposes the
            // returned AccessSection.
            object unmanagedSectionObject = AccessHelper.GetProperty(UnmanagedObject, "Section", sectionIndex.OrdinalIndex);
            return new AccessSection(unmanagedSectionObject);
        }
        /// <summary>
        /// Opens the group for reading.
        /// </summary>
        /// <param name="groupLevel">Index specifying the position of what group we want to retrieve.</param>
        /// <returns>An AccessGroupLevel object.</returns>
        internal AccessGroupLevel OpenGroupLevel(int groupLevel)
        {
            // The group level index is passed straight to COM, with no range check here.
            object unmanagedGroupLevelObject = AccessHelper.GetProperty(UnmanagedObject, "GroupLevel", groupLevel);
            return new AccessGroupLevel(unmanagedGroupLevelObject);
        }
        /// <summary>
        /// Opens the collection of controls that exist in the report.
        /// </summary>
        /// <returns>An AccessControlCollection.</returns>
        internal AccessControlCollection OpenControlCollection()
        {
            object unmanagedControlCollection = AccessHelper.GetProperty(UnmanagedObject, "Controls");
            // Every call builds a new collection with its own cache. The caller must dispose it.
            return new AccessControlCollection(unmanagedControlCollection);
        }
        /// <summary>
        /// Width of the report in twips.
        /// </summary>
        internal int Width
        {
            get 
            {
                object value = AccessHelper.GetProperty(UnmanagedObject, "Width");
                return Convert.ToInt32(value, CultureInfo.InvariantCulture);
            }
        }
        /// <summary>
        /// Returns the report recordsource.
        /// </summary>
        internal string RecordSource
        {
            get { return (string)AccessHelper.GetProperty(UnmanagedObject, "RecordSource"); }
        }
        /// <summary>
        /// How the picture is sized.
        /// </summary>
        public byte SizeMode
        {
            // The report's size mode comes from PictureSizeMode. Controls use SizeMode instead.
            get { return (byte)AccessHelper.GetProperty(UnmanagedObject, "PictureSizeMode"); }
        }
        /// <summary>
        /// The path to the picture.
        /// </summary>
        public string Picture
        {
            get { return (string)AccessHelper.GetProperty(UnmanagedObject, "Picture"); }
        }
        /// <summary>
        /// What is the picture type (embedded/linked)?
        /// </summary>
        public byte PictureType
        {
            get { return (byte)AccessHelper.GetProperty(UnmanagedObject, "PictureType"); }
        }
        /// <summary>
        /// Is the picture tiled to appear on each page?
        /// </summary>
        public bool PictureTiling
        {
            get { return (bool)AccessHelper.GetProperty(UnmanagedObject, "PictureTiling"); }
        }
        /// <summary>
        /// Page Placement for the picture.
        /// </summary>
        public byte PicturePages
        {
            get { return (byte)AccessHelper.GetProperty(UnmanagedObject, "PicturePages"); }
        }
        /// <summary>
        /// Determines if a page is printed.  0=No Header Printed.  1=Header Will print.  2 = Header will print with entire report.
        /// </summary>
        internal byte PageHeader
        {
            get { return (byte)AccessHelper.GetProperty(UnmanagedObject, "PageHeader"); }
        }
        /// <summary>
        /// Determines if a page footer is printed.  0=No Footer Printed.  1=Footer Will print.  2 = Footer will print with entire report.
        /// </summary>
        internal byte PageFooter
        {
            get { return (byte)AccessHelper.GetProperty(UnmanagedObject, "PageFooter"); }
        }
        /// <summary>
        /// AccessReport objects should be disposed with close.
        /// </summary>
        /// <param name="disposing">True if this object is disposing.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // The report is closed in Access only on an explicit Dispose. The finalizer path
                // skips it, because the application may already be gone.
                _application.CloseReport(_name);
            }
            // The base class releases the report COM object after the report has been closed.
            base.Dispose(disposing);
        }
    }
}
