using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Globalization;

namespace DataDynamics.Reports.Imports.Access.AccessWrapper
{
    /// <summary>
    /// This class is an abstraction for the Microsoft Access.Application COM object.
    /// </summary>
    internal class AccessApplication : AccessObjectBase
    {
        //Progid for the Access Application object.
        private static readonly string ACCESS_APPLICATION_PROGID = "Access.Application";


        /// <summary>
        /// This tracks whether OpenCurrentDatabase succeeded, so that Dispose only calls
        /// CloseCurrentDatabase for an opened database.
        /// </summary>
        private bool _hasDatabaseBeenOpened = false;

        /// <summary>
        /// Private constructor.  Use OpenDatabase to create a new AccessApplication object.
        /// </summary>
        /// <param name="comObject">Pointer to an Access.Application object.</param>
        private AccessApplication(object comObject)
            : base(comObject)
        {
        }
        /// <summary>
        /// Creates a new AccessApplication object and opens the specified accessDatabase.
        /// </summary>
        /// <param name="databaseFile">FileInfo object of the file you want to open as a Microsoft Access database.</param>
        /// <returns>An AccessApplication object ready to query reports contained in the file.</returns>
        public static AccessApplication OpenDatabase(FileInfo databaseFile)
        {
            // A null file throws AccessWrapperException before any Access instance is started.
            if (databaseFile != null)
            {
                Type comType = null;
                try
                {
                    // With throwOnError set to true, an unregistered ProgID throws instead of
                    // returning null. That exception is rewrapped with an installation hint.
                    comType = Type.GetTypeFromProgID(ACCESS_APPLICATION_PROGID, true);
                }
                catch (COMException ex)
                {
                    throw new AccessWrapperException(string.Format(CultureInfo.InvariantCulture, "Access application object is not creatable (ProgID:'{0}'). Please ensure Access is installed.", ACCESS_APPLICATION_PROGID), ex);
                }

                object unmanagedAccessApp = null;

                try
                {
                    // Each call starts a new Access automation instance, which this wrapper then
                    // owns.
                    unmanagedAccessApp = Activator.CreateInstance(comType);
                }
                catch (COMException ex)
                {
                    // The catch order matters. COMException is caught before the general
                    // Exception, and the bare catch takes non-CLS exceptions.
                    throw new AccessWrapperException(string.Format(CultureInfo.InvariantCulture, "Invalid type while creating instance for ProgID:'{0}'", ACCESS_APPLICATION_PROGID), ex);
                }
                catch (Exception ex)
                {
                    throw new AccessWrapperException("Unknown error occurred while trying to create Access instance.", ex);
                }
                catch
                {
                    throw new AccessWrapperException("Unknown error occurred while trying to create Access instance.");
                }

                // The wrapper is built before the open call, so Dispose can still release the COM
                // object if opening fails.
                AccessApplication access = new AccessApplication(unmanagedAccessApp);
                try
                {
                    access.OpenCurrentDatabase(databaseFile);
                }
                catch
                {
                    access.Dispose();
                    throw;
                }
                return access;
            }
            else
            {
                throw new AccessWrapperException("No database file specified.");
            }
        }
        /// <summary>
        /// Opens a database.
        /// </summary>
        /// <param name="databaseFile">FileInfo containing the path to the .mdb or .mde.</param>
        private void OpenCurrentDatabase(FileInfo databaseFile)
        {
            try
            {
                // The second argument is passed as false to OpenCurrentDatabase. Any
                // AccessWrapperException from the call is rewrapped with the file path.
                AccessHelper.CallMethod(UnmanagedObject, "OpenCurrentDatabase", databaseFile.FullName, false);
                _hasDatabaseBeenOpened = true;
            }
            catch (AccessWrapperException ex)
            {
                // The flag is reset so that Dispose does not try to close a database that never
                // opened.
                _hasDatabaseBeenOpened = false;
                throw new AccessWrapperException(string.Format(CultureInfo.InvariantCulture, "The database '{0}' could not be opened.  Check that the file exists and is not currently in use.", databaseFile.FullName),ex);
            }
        }
        /// <summary>
        /// Closes the database.
        /// </summary>
        private void CloseCurrentDatabase()
        {
            // Without this guard, CloseCurrentDatabase would be called on an application with no
            // open database.
            if (_hasDatabaseBeenOpened)
            {
                AccessHelper.CallMethod(UnmanagedObject, "CloseCurrentDatabase", null);
            }
        }
        /// <summary>
        /// If this object is disposing it will close the database that is currently open.
        /// </summary>
        /// <param name="disposing">True if the object is disposing.</param>
        protected override void Dispose(bool disposing)
        {
            // The database is closed before the base class releases the application COM object.
            // Once the object is released, the call cannot be made.
            CloseCurrentDatabase();
            base.Dispose(disposing);
        }
        /// <summary>
        /// Gets an array of report names contained in the database that is currently opened.
        /// </summary>
        /// <returns>An array of strings.</returns>
        public string[] GetReportList()
        {
            string[] reportList = null;

            // CurrentProject is disposed right after the names are copied into a managed array, so
            // no COM reference outlives this call.
            using (CurrentProject project = CreateCurrentProject())
            {
                reportList = project.ReportNames;
            }
            return reportList;
        }
        /// <summary>
        /// Outputs an xml file with all report information in the supplied directory.  ExportXml only produces specific attributes if they are set for the report.
        ///For example, if no border style is set for a control or a section then none will be written to the reportLayout.xml file.  The parser defaults to
        ///reasonable values when the information is incomplete.
        /// </summary>
        /// <param name="reportName">Name of report to export information about.</param>
        /// <param name="tempDirectory">Directory where the report XML file will be written.</param>
        public void ExportXml(string reportName, DirectoryInfo tempDirectory)
        {
            
            // The XML file is always named reportLayout.xml and written into tempDirectory. Any
            // existing file with that name there is the target of the export. The path is joined
            // with a backslash, so FullName must not end with one.
            AccessHelper.CallMethod(UnmanagedObject, "ExportXML",acObjectType.acReport, reportName,null, null, tempDirectory.FullName + @"\reportLayout.xml",tempDirectory.FullName,null,null,null,null);
        }
        /// <summary>
        /// Opens a report.
        /// </summary>
        /// <param name="reportName">The name of the report to open.</param>
        /// <returns>An open AccessReport object.</returns>
        public AccessReport OpenReport(string reportName)
        {
            // The report is opened in design view, which makes it appear in the application's
            // Reports collection read below.
            using (DoCmd doCmd = CreateDoCmd())
            {
                doCmd.OpenReport(reportName);
            }
            // Only the MS collections are invalidated when the report is closed manually.
            // We still need to release all COM-objects that are in unmanaged-space.
            object reportCollection = null;
            // The Reports collection is only needed to look up the item. It is released in finally
            // whether or not the lookup succeeds.
            try
            {
                // Get the MS Reports collection:
                reportCollection = AccessHelper.GetProperty(UnmanagedObject, "Reports");
                // Get the access report object.  Remember, this is actually an Access.Report object
                object accessReportObject = AccessHelper.GetProperty(reportCollection, "Item", reportName);

                // The report COM object is not released here. AccessReport takes ownership and
                // closes the report when it is disposed.
                return new AccessReport(this, accessReportObject, reportName);
            }
            finally
            {
                // ReleaseComObject is called explicitly so that the collection reference does not
                // wait for finalization.
                if (reportCollection != null)
                {
                    Marshal.ReleaseComObject(reportCollection);
                    reportCollection = null;
                }
            }
        }
        /// <summary>
        /// Closes the specified report and releases all objects relating to it.
        /// </summary>
        /// <param name="reportName">Name of report to close.</param>
        public void CloseReport(string reportName)
        {
            try
            {
                // The DoCmd wrapper is disposed after each call, so the reference is not kept
                // between operations.
                using (DoCmd doCmd = CreateDoCmd())
                {
                    // AccessWrapperException is rewrapped with the report name. Other exception
                    // types pass through unchanged.
                    doCmd.CloseReport(reportName);
                }
            }
            catch (AccessWrapperException ex)
            {
                throw new AccessWrapperException(string.Format(CultureInfo.InvariantCulture, "Error Closing report '{0}'.", reportName),ex);
            }
        }
        #region Create Methods

        /// <summary>
        /// A fresh DoCmd wrapper is made for every use. The caller must dispose it.
        /// </summary>
        private DoCmd CreateDoCmd()
        {
            return DoCmd.CreateFrom(this);
        }
        private CurrentProject CreateCurrentProject()
        {
            return CurrentProject.CreateFrom(this);
        }
        #endregion
        #region DoCmd Class
        /// <summary>
        /// This wraps the application's DoCmd object, which runs the open and close report actions.
        /// </summary>
        private class DoCmd : AccessObjectBase
        {
            private DoCmd(object unmanagedAccessApplication) : base(unmanagedAccessApplication) { }

            internal static DoCmd CreateFrom(AccessApplication application)
            {
                object doCmd = AccessHelper.GetProperty(application.UnmanagedObject, "DoCmd");
                return new DoCmd(doCmd);
            }

            public void OpenReport(string reportName)
            {
                // Design view gives access to layout properties such as sections and controls.
                AccessHelper.CallMethod(UnmanagedObject, "OpenReport", reportName, acView.acViewDesign);
            }
            public void CloseReport(string reportName)
            {
                // The report is closed with acSaveNo, so any changes made while it was open are
                // discarded.
                AccessHelper.CallMethod(UnmanagedObject, "Close", acObjectType.acReport, reportName, acCloseSave.acSaveNo);
            }
        }
        #endregion
        #region CurrentProject Class
        /// <summary>
        /// This wraps CurrentProject only long enough to enumerate the report names.
        /// </summary>
        private class CurrentProject : AccessObjectBase
        {
            private CurrentProject(object unmanagedAccessApplication) : base(unmanagedAccessApplication) { }

            internal static CurrentProject CreateFrom(AccessApplication application)
            {
                object currentProject = AccessHelper.GetProperty(application.UnmanagedObject, "CurrentProject");
                return new CurrentProject(currentProject);
            }

            public string[] ReportNames
            {
                get
                {
                    string[] reportNames = null;
                    // AllReports is released as soon as the names have been read.
                    using (AllReports allReports = CreateAllReports())
                    {
                        reportNames = allReports.ReportNames;
                    }
                    return reportNames;
                }
            }

            private AllReports CreateAllReports()
            {
                return AllReports.CreateFrom(this);
            }
            #region AllReports Class
            /// <summary>
            /// Items are fetched by zero-based index from 0 to Count-1.
            /// </summary>
            private class AllReports : AccessObjectBase
            {
                private AllReports(object unmanagedCurrentProject)
                    : base(unmanagedCurrentProject)
                {
                }
                internal static AllReports CreateFrom(CurrentProject currentProject)
                {
                    object allReports = AccessHelper.GetProperty(currentProject.UnmanagedObject, "AllReports");
                    return new AllReports(allReports);
                }

                public int Count
                {
                    // Count must come back as a boxed int, or the unboxing cast throws.
                    get { return (int)AccessHelper.GetProperty(UnmanagedObject, "Count"); }
                }
                public string[] ReportNames
                {
                    get
                    {
                        int reportCount = Count;
                        // With zero reports, this returns an empty array rather than null.
                        string[] reportNames = new string[reportCount];
                        for (int i = 0; i < reportCount; i++)
                        {
                            // Each item wrapper is disposed right after its name is read, so at
                            // most one item reference is held at a time.
                            using (ReportObject reportObject = CreateReportObject(i))
                            {
                                reportNames[i] = reportObject.Name;
                            }
                        }
                        return reportNames;
                    }
                }
                #region ReportObject Class

                private ReportObject CreateReportObject(int index)
                {
                    return ReportObject.CreateFrom(this, index);    
                }

                private class ReportObject : AccessObjectBase
                {
                    private ReportObject(object unmanagedAllReports)
                        : base(unmanagedAllReports)
                    {
                    }
                    internal static ReportObject CreateFrom(AllReports allReports, int index)
                    { 
                        object reportObject = AccessHelper.GetProperty(allReports.UnmanagedObject, "Item", index);
                        return new ReportObject(reportObject);
                    }

                    public string Name
                    {
                        get { return (string)AccessHelper.GetProperty(UnmanagedObject, "Name"); }
                    }                
                }
                #endregion ReportObject Class
            }
            #endregion AllReports Class
        }
        #endregion
    }
}
