namespace DataDynamics.Reports.Imports.Access
{
    using System;
    using System.Collections;
    using System.Collections.Specialized;
    using System.Data;
    using System.Data.OleDb;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Globalization;
    using System.IO;
    using System.Runtime.InteropServices;
    using System.Text;
    using System.Text.RegularExpressions;
    using DataDynamics.Reports;
    using DataDynamics.Reports.Diagnostics;
    using DataDynamics.Reports.Expressions;
    using DataDynamics.Reports.Extensibility.Definition.Components;
    using DataDynamics.Reports.Extensibility.Rendering.Components;
    using DataDynamics.Reports.Imports.Access.AccessWrapper;
    using DataDynamics.Reports.Imports.Access.AccessWrapper.Controls;
    using DataDynamics.Reports.Imports.Access.CustomControls;
    using DataDynamics.Reports.ReportObjectModel;
    using DataSet = DataDynamics.Reports.ReportObjectModel.DataSet;
    using Group = DataDynamics.Reports.Imports.Access.CustomControls.Group;
    using Image = DataDynamics.Reports.ReportObjectModel.Image;
    using Rectangle = DataDynamics.Reports.ReportObjectModel.Rectangle;

    /// <summary>
    /// This is the core of the class. This class generated RDL XML files suitable to be
    /// shown in Active Reports Designer.
    /// </summary>	
    internal class ReportGeneration
    {
        #region Fields
        private static readonly DiagContext Diagnostic = DiagContext.Create("AccessImport");

        /// <summary>
        /// Name of the dataset.
        /// </summary>
        private const string DATASET_NAME = "DataSet1";

        /// <summary>
        /// Name of the datasource.
        /// </summary>
        private const string DATASOURCE_NAME = "DataSource1";

        /// <summary>
        /// Constant to put current length as an in value.
        /// </summary>
        private const string INCHES = "in";

        /// <summary>
        /// Group expression prefix.
        /// </summary>
        private const string GROUP_NAME = "Group";

        /// <summary>
        /// Last part of the group list name.
        /// </summary>
        private const string GROUP_LIST_NAME = "listOuter";

        /// <summary>
        /// GroupName Suffix
        /// </summary>
        private const string GROUPING_NAME = "_Details_Group";

        /// <summary>
        /// Data provider to use inside a report.
        /// </summary>
        private const string DATA_PROVIDER = "OLEDB";

        /// <summary>
        /// Connection string that is used to connect to the Access file.
        /// </summary>
        private const string CONNECTION_STRING = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=";

        /// <summary>
        /// zero inches.
        /// </summary>
        private const string ZERO_INCHES = "0in";

        /// <summary>
        /// one point
        /// </summary>
        private const string ONE_POINT = "1pt";

        /// <summary>
        /// Denotes all fields, parameters, etc are all added for the active report objects.
        /// </summary>
        private bool _controlsAdded;

        /// <summary>
        /// Indicates if the objects are added in the page header/footer or not.
        /// </summary>
        private bool _inPageHeaderFooterMode;

        /// <summary>
        /// Represents the report being created.
        /// </summary>
        private ReportDefinition _targetReport;

        /// <summary>
        /// Represents an access report for reading information from.
        /// </summary>
        private AccessReport _managedAccessReport;

        /// <summary>
        /// Name of the current detail section.
        /// </summary>
        private string _detailSectionName;

        /// <summary>
        /// Holds where each control/field is added.  Used for the inevitable name change issues.
        /// </summary>
        private StringDictionary _globalObjectCollection;

        /// <summary>
        /// Holds the global parameters since sometimes parameter names are used in multiple locations.
        /// </summary>
        private StringDictionary _parameters;

        /// <summary>
        /// Holds information regarding page header/footer controls that contain a conflict in its name.
        /// </summary>
        private StringDictionary _pageHeaderFooterObjectSupplement;

        /// <summary>
        /// Holds the banded list object.
        /// </summary>
        private BandedList _bandedList;

        /// <summary>
        /// Temp directory to place images in.
        /// </summary>
        private DirectoryInfo _imageDirectory;

        /// <summary>
        /// Holds the result of the reports to be generated from the call to ConvertReports.
        /// </summary>
        private ReportDefinition[] _generatedReports;

        /// <summary>
        /// Indicates if missing images should show up to the user or not.
        /// </summary>
        private bool _needToShowMessage;

        #endregion

        #region Properties
        /// <summary>
        /// Indicates if the user should be informed of any problems
        /// </summary>
        internal bool NeedToShowMessage
        {
            get
            {
                return _needToShowMessage;
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Converts a list of Access reports to ActiveReports ReportDefinitions.
        /// </summary>
        /// <param name="reportNames">Which reports to import.</param>
        /// <param name="databaseFile">The database file where the reports reside.</param>
        /// <returns>An array of ActiveReports ReportDefinitions object.</returns>
        public ReportDefinition[] ConvertReports(string[] reportNames, FileInfo databaseFile)
        {
            // Output list.
            ArrayList convertedList = new ArrayList();

            // Maps reports to their recordsources.
            StringDictionary recordsources = new StringDictionary();
            // With an empty name list every report in the database is taken. The list is replaced
            // by reference and each name is mapped to its record source in one pass.
            CreateReportNamesAndRecordSources(databaseFile, recordsources, ref reportNames);
            if (reportNames.Length == 0) //If there are no reports, there is nothing to convert.
            {
                return new ReportDefinition[0];
            }

            // Import each report.
            foreach (string reportName in reportNames)
            {
                Console.WriteLine(Resources.GetString("FoundReportMessage", reportName));
                // Configure the new report.
                this._controlsAdded = false;
                _parameters = new StringDictionary();
                _targetReport = new ReportDefinition();
                _targetReport.Report.Name = reportName;

                // Map report to recordsource.

                Console.WriteLine(Resources.GetString("ProcessingReportMessage", reportName));
                Diagnostic.TraceInformation("Processing report {0}", reportName);
                CopyDataInfo(recordsources[reportName], databaseFile);
                using (AccessApplication accessApplication = AccessApplication.OpenDatabase(databaseFile))
                {
                    AccessReport accessReport = null;
                    try
                    {
                        // If we don't convert this to an explicit block, it will crash.
                        // The "using" statement doesn't work because the VisibleBoolean can't be set 
                        // in the using statement.
                        accessReport = accessApplication.OpenReport(reportName);
                        _managedAccessReport = accessReport;
                        // Each report gets a unique temp folder named by clock ticks. The XML
                        // export puts the report's bitmaps there for ConvertCommonImageProperties
                        // to read.
                        _imageDirectory = new DirectoryInfo(Path.GetTempPath() + DateTime.Now.Ticks.ToString());
                        accessApplication.ExportXml(reportName, _imageDirectory);
                        // Order matters. Page settings set the report width that CopyReportsBL
                        // copies onto the banded list, and visibility needs the page header/footer
                        // created by the copy.
                        CopyWatermark();
                        CopyPageSettings();
                        CopyReportsBL();
                        SetPageHeaderFooterVisibility();
                        convertedList.Add(_targetReport);
                    }
                    catch (AccessWrapperException e)
                    {
                        throw new AccessImportException(e.Message, e);
                    }
                    finally
                    {
                        // The temp folder is removed even if conversion fails. A failed delete
                        // replaces any earlier exception.
                        if (accessReport != null) accessReport.Dispose();
                        if (_imageDirectory != null && _imageDirectory.Exists)
                        {
                            try
                            {
                                _imageDirectory.Delete(true);
                            }
                            catch (IOException e)
                            {
                                throw new AccessImportException("Could not delete temporary image directory.", e);
                            }
                        }
                    }
                }
            }
            _generatedReports = (ReportDefinition[])convertedList.ToArray(typeof(ReportDefinition));
            return _generatedReports;
        }

        /// <summary>
        /// Converts the sepecified Access report to an ActiveReports ReportDefinition object.
        /// </summary>
        /// <param name="reportName">The name of report that resides in databaseFile.</param>
        /// <param name="databaseFile">FileInfo representing the .MDB file.</param>
        /// <returns>An ActiveReports ReportDefinition object.</returns>
        public ReportDefinition ConvertReports(string reportName, FileInfo databaseFile)
        {
            return ConvertReports(new string[] { reportName }, databaseFile)[0];
        }

        /// <summary>
        /// Converts all reports found in the databaseFile to ReportDefinition objects.
        /// </summary>
        /// <param name="databaseFile">FileInfo representing the .MDB file.</param>
        /// <returns>An array of ReportDefinition objects.</returns>
        public ReportDefinition[] ConvertReports(FileInfo databaseFile)
        {
            return ConvertReports(new string[] { }, databaseFile);
        }

        #endregion

        #region Helper Methods
        /// <summary>
        /// This is the 40,000 foot view of the code (since there is no 30,000 lower level),
        /// Copies the report from Access to RDL.  Methods within this method are listed in the order
        /// they are performed.
        /// </summary>
        private void CopyReportsNestedLists()
        {
            float top = 0;
            // Need to convert the report header.
            if (IsThereSection(SectionIndex.ReportHeader))
            {
                Rectangle reportHeaderRectangle = new Rectangle();
                top = CopyHeaderFooter(reportHeaderRectangle, SectionIndex.ReportHeader, "");
                _targetReport.Report.Body.ReportItems.Add(reportHeaderRectangle);
            }

            // Build the groups
            List masterContainingList = new List();
            // Top is concatenated in the current culture, unlike the invariant lengths in
            // RecursiveGroupCopy.
            masterContainingList.Top = top + INCHES;

            // top is Ignored in this recursive call, since it should always be "0in"
            float height = 0;
            height = RecursiveGroupCopy(masterContainingList, SectionIndex.GroupHeader1);
            masterContainingList.Height = height + INCHES;
            top += height;

            _targetReport.Report.Body.ReportItems.Add(masterContainingList);

            // Set the report height
            _targetReport.Report.Body.Height = height + INCHES;

            // If there is a report footer, use it.
            if (IsThereSection(SectionIndex.ReportFooter))
            {
                Rectangle reportFooterRectangle = new Rectangle();
                reportFooterRectangle.Top = top + INCHES;
                top = CopyHeaderFooter(reportFooterRectangle, SectionIndex.ReportFooter, "");
                _targetReport.Report.Body.ReportItems.Add(reportFooterRectangle);
            }

            if (IsThereSection(SectionIndex.PageHeader))
            {
                _targetReport.Report.PageHeader = new PageHeaderFooter();
                CopyPageHeaderFooter(SectionIndex.PageHeader);
            }

            if (IsThereSection(SectionIndex.PageFooter))
            {
                _targetReport.Report.PageFooter = new PageHeaderFooter();
                CopyPageHeaderFooter(SectionIndex.PageFooter);
            }
        }

        /// <summary>
        /// This is the 40,000 foot view of the code (since there is no 30,000 lower level),
        /// Copies the report from Access to RDL.  Methods within this method are listed in the order
        /// they are performed.
        /// </summary>
        private void CopyReportsBL()
        {
            // Banded-list layout: the report header and footer become list header and footer
            // bands, Access group levels become list groups, and the Detail section becomes the
            // detail band.
            _bandedList = new BandedList("BandedList1");
            _bandedList.DataSetName = DATASET_NAME;

            // Need to convert the report header.
            if (IsThereSection(SectionIndex.ReportHeader))
            {
                CopyHeaderFooterBL(_bandedList.Header, SectionIndex.ReportHeader, "");
                Diagnostic.TraceInformation("The report header was copied");
            }

            // Copy the groups
            _bandedList.Groups.Add(new Group());
            // Groups[0] must exist before recursion, because each level adds the next group and
            // addresses it by index (level + 1).
            RecursiveGroupCopyBL(_bandedList.Groups[0], SectionIndex.GroupHeader1);
            Diagnostic.TraceInformation("The report groups were copied");

            // If there is a report footer, use it.
            if (IsThereSection(SectionIndex.ReportFooter))
            {
                CopyHeaderFooterBL(_bandedList.Footer, SectionIndex.ReportFooter, "");
                Diagnostic.TraceInformation("The report footer was copied");
            }

            if (IsThereSection(SectionIndex.PageHeader))
            {
                _targetReport.Report.PageHeader = new PageHeaderFooter();
                CopyPageHeaderFooterBL(SectionIndex.PageHeader);
                Diagnostic.TraceInformation("The page header was copied");
            }

            if (IsThereSection(SectionIndex.PageFooter))
            {
                _targetReport.Report.PageFooter = new PageHeaderFooter();
                CopyPageHeaderFooterBL(SectionIndex.PageFooter);
                Diagnostic.TraceInformation("The report footer was copied");
            }

            // Width is copied from the report, so CopyPageSettings must run first. Body height
            // follows the list's height after all bands are added.
            _bandedList.Width = _targetReport.Report.Width;
            _targetReport.Report.Body.Height = _bandedList.Height;

            // Put the banded list custom object into the report.
            _targetReport.Report.Body.ReportItems.Add(_bandedList.CustomReportItem);
        }

        /// <summary>
        /// Copies the Watermark.
        /// </summary>
        private void CopyWatermark()
        {
            // "(none)" is the marker for no report picture. The watermark is applied only when
            // PicturePages is 0; other values are ignored.
            if (_managedAccessReport.Picture != "(none)")
            {
                Image image = new Image();
                // The image takes the report name because the exported bitmap file for the report
                // picture is looked up by that name.
                image.Name = _targetReport.Report.Name;
                ConvertCommonImageProperties(_managedAccessReport, image);
                BackgroundImage bgImage = _targetReport.Report.Body.Style.BackgroundImage;
                if (_managedAccessReport.PicturePages == 0)
                {
                    bgImage.Source = image.Source;
                    bgImage.Value = image.Value;
                    bgImage.MIMEType = image.MIMEType;
                    if (!_managedAccessReport.PictureTiling)
                    {
                        bgImage.BackgroundRepeat = ExpressionInfo.FromString("NoRepeat");
                    }

                    Diagnostic.TraceInformation("The watermark was copied");
                }
            }
        }

        /// <summary>
        /// Copies page settings from Access to RDL.
        /// </summary>
        private void CopyPageSettings()
        {
            // Any failure while reading printer settings falls back to a 6.5in width, leaving
            // margins, columns and paper size at their defaults.
            AccessPrinter accessPrinter = null;

            // Placing this in a try block because of issues with the printer object saying it is null
            // in unit test environments and occasionally on build servers.
            try
            {
                accessPrinter = _managedAccessReport.OpenPrinter();
                _targetReport.Report.TopMargin = Length.FromTwips(accessPrinter.TopMargin);
                _targetReport.Report.BottomMargin = Length.FromTwips(accessPrinter.BottomMargin);
                _targetReport.Report.LeftMargin = Length.FromTwips(accessPrinter.LeftMargin);
                _targetReport.Report.RightMargin = Length.FromTwips(accessPrinter.RightMargin);

                _targetReport.Report.Body.Columns = Convert.ToInt32(accessPrinter.ColumnCount);
                _targetReport.Report.Body.ColumnSpacing = Length.FromTwips(accessPrinter.ColumnSpacing);

                // Column width defaults to the report's design width and is replaced by the
                // printer's column width only when it is not the default size.
                Length columnWidth = Length.FromTwips(_managedAccessReport.Width);
                if (!accessPrinter.IsDefaultSize)
                {
                    columnWidth = Length.FromTwips(accessPrinter.ColumnWidth);
                }

                _targetReport.Report.Width = columnWidth;

                ConvertPaperSize(accessPrinter.PaperSize);

                Diagnostic.TraceInformation("The page settings were copied");
            }
            catch
            {
                Diagnostic.TraceError("Printer object inaccessible.  Check to see that printer exists and is available to this process.");
                _targetReport.Report.Width = "6.5in";
            }
            finally
            {
                if (accessPrinter != null)
                {
                    accessPrinter.Dispose();
                }
            }
        }

        /// <summary>
        /// Copies a page header or footer.
        /// </summary>
        /// <param name="sectionIndex">Which header or footer to copy.</param>
        private void CopyPageHeaderFooter(SectionIndex sectionIndex)
        {
            // Set while copying page header/footer controls so expression conversion also checks
            // the clashing-name supplement.
            _inPageHeaderFooterMode = true;
            using (AccessSection accessSection = _managedAccessReport.OpenSection(sectionIndex))
            {
                PageHeaderFooter targetControl = null;
                if (sectionIndex == SectionIndex.PageHeader)
                {
                    targetControl = _targetReport.Report.PageHeader;
                }
                else
                {
                    targetControl = _targetReport.Report.PageFooter;
                }

                targetControl.Height = Length.FromTwips(accessSection.Height);
                targetControl.Style.BackgroundColor = ConvertColor(accessSection.BackColor);

                //Open all the controls.
                using (AccessControlCollection accessControls = _managedAccessReport.OpenControlCollection())
                {
                    CopyControls(accessControls, targetControl.ReportItems, sectionIndex, "");
                }
            }
            _inPageHeaderFooterMode = false;
        }

        /// <summary>
        /// Copies a page header or footer to the BandedList custom object
        /// </summary>
        /// <param name="sectionIndex">Which header or footer to copy.</param>
        private void CopyPageHeaderFooterBL(SectionIndex sectionIndex)
        {
            _inPageHeaderFooterMode = true;
            using (AccessSection accessSection = _managedAccessReport.OpenSection(sectionIndex))
            {
                PageHeaderFooter targetControl = null;
                if (sectionIndex == SectionIndex.PageHeader)
                {
                    // Page header/footer objects are recreated here, replacing the ones created by
                    // the caller.
                    _targetReport.Report.PageHeader = new PageHeaderFooter();
                    targetControl = _targetReport.Report.PageHeader;
                }
                else
                {
                    _targetReport.Report.PageFooter = new PageHeaderFooter();
                    targetControl = _targetReport.Report.PageFooter;
                }

                targetControl.Height = Length.FromTwips(accessSection.Height);
                targetControl.Style.BackgroundColor = ConvertColor(accessSection.BackColor);

                //Open all the controls.
                using (AccessControlCollection accessControls = _managedAccessReport.OpenControlCollection())
                {
                    CopyControls(accessControls, targetControl.ReportItems, sectionIndex, "");
                }
            }
            _inPageHeaderFooterMode = false;
        }

        /// <summary>
        /// Copies the Report Footer, Report Header, Group Footers and Group Headers
        /// </summary>
        /// <param name="parentRect">Containing rectangle.</param>
        /// <param name="sectionIndex">Which header or footer to copy.</param>
        /// <param name="groupListName">The top of thie function call doesn't have a list above it.</param>
        /// <returns>Height of the currently open header/footer.</returns>
        private float CopyHeaderFooter(Rectangle parentRect, SectionIndex sectionIndex, string groupListName)
        {
            float offsetHeight = 0;
            using (AccessSection accessSection = _managedAccessReport.OpenSection(sectionIndex))
            {
                // Is This A GroupHeader And Repeating Section
                if (sectionIndex.IsGroupHeader && accessSection.RepeatSection)
                {
                    // Get the name of the detail section, because we will use it to
                    // repeat on each page
                    if (AccessHelper.StringIsNullOrEmpty(_detailSectionName))
                    {
                        using (AccessSection accessDetailSection = _managedAccessReport.OpenSection(SectionIndex.Detail))
                        {
                            _detailSectionName = accessDetailSection.Name;
                        }
                    }
                    // Repeating group headers are tied to the detail section by name, so that name
                    // is fetched once and cached.
                    parentRect.RepeatWith = _detailSectionName;
                }

                offsetHeight = ConvertCommonSectionProperties(accessSection, parentRect);
                ConvertForceNewPageRect(accessSection.ForceNewPage, parentRect);

                //Open all the controls.
                using (AccessControlCollection accessControls = _managedAccessReport.OpenControlCollection())
                {
                    CopyControls(accessControls, parentRect.ReportItems, sectionIndex, groupListName);
                }
            }

            return offsetHeight;
        }

        /// <summary>
        /// Copies the Report Footer, Report Header, Group Footers and Group Headers
        /// 
        /// Puts the copied item into the Banded List custom object
        /// </summary>
        /// <param name="parentBand">Currently open band in the banded list.</param>
        /// <param name="sectionIndex">Which header or footer to copy.</param>
        /// <param name="groupListName">The top of thie function call doesn't have a list above it.</param>
        private void CopyHeaderFooterBL(Band parentBand, SectionIndex sectionIndex, string groupListName)
        {
            //Set the section section.
            using (AccessSection accessSection = _managedAccessReport.OpenSection(sectionIndex))
            {
                // Only group headers can repeat on each new page.
                if (sectionIndex.IsGroupHeader)
                {
                    ((HeaderFooterBand)parentBand).RepeatOnNewPage = accessSection.RepeatSection;
                }

                ConvertCommonSectionPropertiesBL(accessSection, parentBand);
                ConvertForceNewPageBL(accessSection.ForceNewPage, parentBand);
                parentBand.KeepTogether = accessSection.KeepTogether;

                //Open all the controls.
                using (AccessControlCollection accessControls = _managedAccessReport.OpenControlCollection())
                {
                    CopyControls(accessControls, parentBand.ReportItems, sectionIndex, groupListName);
                }
            }
        }

        /// <summary>
        /// Copies the detail section.
        /// </summary>
        /// <param name="parentList">Masterlist that contains everything.</param>
        /// <param name="groupListName">Cumulative name of all the grouplists.</param>
        /// <returns>Size of the detail section.</returns>
        private float CopyDetail(List parentList, string groupListName)
        {
            float offsetHeight = 0;
            using (AccessSection accessSection = _managedAccessReport.OpenSection(SectionIndex.Detail))
            {
                // Records the detail name for repeating group headers in other sections.
                _detailSectionName = accessSection.Name;
                offsetHeight = ConvertCommonSectionProperties(accessSection, parentList);// convert this section to a List
                ConvertForceNewPageList(accessSection.ForceNewPage, parentList);

                //Open all the controls.
                using (AccessControlCollection accessControls = _managedAccessReport.OpenControlCollection())
                {
                    CopyControls(accessControls, parentList.ReportItems, SectionIndex.Detail, groupListName);
                }

                parentList.KeepTogether = accessSection.KeepTogether;
            }

            parentList.DataSetName = DATASET_NAME;
            return offsetHeight;
        }

        /// <summary>
        /// This method does the creating of nested lists in the report.
        /// </summary>
        /// <param name="parentGroupList">The containing list for the detail, header, footer and group elements.</param>
        /// <param name="sectionIndex">The current section index being processed.</param>
        /// <returns>The height of the overall report.</returns>
        private float RecursiveGroupCopy(List parentGroupList, SectionIndex sectionIndex)
        {
            float offsetHeight = 0;
            int groupLevel = sectionIndex.GroupLevel;
            // Each level nests the next: header rectangle, then either an inner list or the detail
            // list, then footer rectangle. Each is placed below the last by adding up heights in
            // inches.
            if (IsThereGroupLevel(groupLevel))
            {
                // Group Level Stuff
                string controlSource = "";
                bool sortOrder;
                int groupOn = 0;
                long groupInterval = 0;
                byte keepTogether = 0;
                using (AccessGroupLevel accessGroupLevel = _managedAccessReport.OpenGroupLevel(groupLevel))
                {
                    controlSource = accessGroupLevel.ControlSource;
                    sortOrder = accessGroupLevel.SortOrder;
                    groupOn = accessGroupLevel.GroupOn;
                    groupInterval = accessGroupLevel.GroupInterval;
                    keepTogether = accessGroupLevel.KeepTogether;
                }

                string groupName = GROUP_NAME + groupLevel;
                string groupListName = GROUP_LIST_NAME + groupName;
                parentGroupList.Name = groupListName;
                parentGroupList.DataSetName = DATASET_NAME;

                parentGroupList.Grouping.Name = groupName + GROUPING_NAME;
                SortBy sortBy = new SortBy();
                sortBy.SortExpression = ConvertToExpression(controlSource, 0, "");
                // Access SortOrder false means ascending.
                if (!sortOrder)
                {
                    sortBy.Direction = SortByDirection.Ascending;
                }
                else
                {
                    sortBy.Direction = SortByDirection.Descending;
                }

                parentGroupList.Sorting.Add(sortBy);

                // KeepTogether 1 is taken as "whole group"; other values leave it off.
                if (keepTogether == 1)
                {
                    parentGroupList.KeepTogether = true;
                }

                parentGroupList.Grouping.GroupExpressions.Add(ConvertToExpressionGroup(controlSource, groupOn, groupInterval));

                // Header
                if (IsThereSection(sectionIndex))
                {
                    Rectangle section = new Rectangle();
                    offsetHeight += CopyHeaderFooter(section, sectionIndex, groupListName);
                    parentGroupList.ReportItems.Add(section);
                }

                // Make another list
                if (IsThereGroupLevel(groupLevel + 1))
                {
                    List nestedList = new List();
                    // Invariant culture keeps the decimal point as '.' in the length string
                    // whatever the machine locale.
                    nestedList.Top = offsetHeight.ToString(CultureInfo.InvariantCulture) + INCHES;
                    offsetHeight += RecursiveGroupCopy(nestedList, sectionIndex.NextGroupHeaderFooter);

                    parentGroupList.ReportItems.Add(nestedList);
                }
                else
                {
                    // Create a detail list (since this one has no children groups)
                    bool isDetail = IsThereSection(SectionIndex.Detail);
                    if (isDetail)
                    {
                        List nestedList = new List();
                        nestedList.Top = offsetHeight.ToString(CultureInfo.InvariantCulture) + INCHES;
                        offsetHeight += CopyDetail(nestedList, groupListName);
                        parentGroupList.ReportItems.Add(nestedList);
                    }
                }

                // Footer
                SectionIndex nextSection = sectionIndex.NextSection;
                if (IsThereSection(nextSection))
                {
                    Rectangle section = new Rectangle();
                    section.Top = offsetHeight.ToString(CultureInfo.InvariantCulture) + INCHES;
                    offsetHeight += CopyHeaderFooter(section, nextSection, groupListName);
                    parentGroupList.ReportItems.Add(section);
                }
            }
            else if (groupLevel == 0)
            {
                // Is there a detail section at all?  This case is when there are no group headers or footers.
                if (IsThereSection(SectionIndex.Detail))
                {
                    offsetHeight += CopyDetail(parentGroupList, "");
                }
            }

            parentGroupList.Height = offsetHeight + INCHES;
            return offsetHeight;
        }

        /// <summary>
        /// This method does the creating of nested lists in the report.
        /// 
        /// Puts all outputted items into the banded list custom object
        /// </summary>
        /// <param name="parentGroup">The containing banded list for the detail, header, footer and group elements.</param>
        /// <param name="sectionIndex">The current section index being processed.</param>
        private void RecursiveGroupCopyBL(Group parentGroup, SectionIndex sectionIndex)
        {
            int groupLevel = sectionIndex.GroupLevel;
            if (IsThereGroupLevel(groupLevel))
            {
                // Group Level Stuff
                string controlSource = "";
                bool sortOrder;
                int groupOn = 0;
                long groupInterval = 0;
                byte keepTogether = 0;
                using (AccessGroupLevel accessGroupLevel = _managedAccessReport.OpenGroupLevel(groupLevel))
                {
                    controlSource = accessGroupLevel.ControlSource;
                    sortOrder = accessGroupLevel.SortOrder;
                    groupOn = accessGroupLevel.GroupOn;
                    groupInterval = accessGroupLevel.GroupInterval;
                    keepTogether = accessGroupLevel.KeepTogether;
                }

                string groupName = GROUP_NAME + groupLevel;
                string groupListName = GROUP_LIST_NAME + groupName;
                parentGroup.Name = groupListName;

                SortBy sortBy = new SortBy();
                sortBy.SortExpression = ConvertToExpression(controlSource, 0, "");
                if (!sortOrder)
                {
                    sortBy.Direction = SortByDirection.Ascending;
                }
                else
                {
                    sortBy.Direction = SortByDirection.Descending;
                }

                parentGroup.Sorting.Add(sortBy);

                if (keepTogether == 1)
                {
                    parentGroup.KeepTogether = true;
                }

                parentGroup.GroupExpression = ConvertToExpressionGroup(controlSource, groupOn, groupInterval);

                // Header
                if (IsThereSection(sectionIndex))
                {
                    CopyHeaderFooterBL(parentGroup.Header, sectionIndex, groupListName);
                }

                // Make another list
                if (IsThereGroupLevel(groupLevel + 1))
                {
                    _bandedList.Groups.Add(new Group());
                    // Indexing by groupLevel + 1 assumes Groups holds exactly one entry per level
                    // already visited, with GroupHeader1 at level 0.
                    RecursiveGroupCopyBL(_bandedList.Groups[groupLevel + 1], sectionIndex.NextGroupHeaderFooter);
                }
                else
                {
                    // Create a detail list (since this one has no children groups)
                    bool isDetail = IsThereSection(SectionIndex.Detail);
                    if (isDetail)
                    {
                        CopyHeaderFooterBL(_bandedList.Detail, SectionIndex.Detail, groupListName);
                    }
                }

                // Footer
                SectionIndex nextSection = sectionIndex.NextSection;
                if (IsThereSection(nextSection))
                {
                    CopyHeaderFooterBL(parentGroup.Footer, nextSection, groupListName);
                }
            }

            else if (groupLevel == 0)
            {
                // Is there a detail section at all?  This case is when there are no group headers or footers.
                if (IsThereSection(SectionIndex.Detail))
                {
                    CopyHeaderFooterBL(_bandedList.Detail, SectionIndex.Detail, "");
                }
            }
        }

        /// <summary>
        /// Copies controls from Access to RDL
        /// </summary>
        /// <param name="controlsAccess">Passes the collection in that represents the Access Report.</param>
        /// <param name="controlsTarget">Passes the collection in that represents the RDL Report.</param>
        /// <param name="sectionIndex">The section to copy controls.</param>
        /// <param name="groupListName">Needed because of the way expressions are built.</param>
        private void CopyControls(AccessControlCollection controlsAccess, ReportItemCollection controlsTarget, SectionIndex sectionIndex, string groupListName)
        {
            // The name registry is filled only on the first call for each report. It takes every
            // control of the report, not just this section's, so expressions in any section can
            // resolve control names. A control name that matches a field name goes into the page
            // header/footer supplement instead of overwriting the field.
            if (!_controlsAdded)
            {
                foreach (AccessControlBase accessControl in controlsAccess)
                {
                    if (!_globalObjectCollection.ContainsKey(accessControl.Name))
                    {
                        _globalObjectCollection.Add(accessControl.Name, "ReportItems");
                    }
                    else
                    {
                        _pageHeaderFooterObjectSupplement.Add(accessControl.Name, "ReportItems");
                    }
                }
            }

            _controlsAdded = true;
            foreach (AccessControlBase accessControl in controlsAccess)
            {
                if (accessControl.Section == sectionIndex)
                {
                    if (accessControl is AccessTextbox)
                    {
                        controlsTarget.Add(CreateRdlTextbox(accessControl as AccessTextbox, groupListName));
                        continue;
                    }

                    if (accessControl is AccessLabel)
                    {
                        controlsTarget.Add(CreateRdlLabel(accessControl as AccessLabel));
                        continue;
                    }

                    if (accessControl is AccessLine)
                    {
                        controlsTarget.Add(CreateRdlLine(accessControl as AccessLine));
                        continue;
                    }

                    if (accessControl is AccessRectangle)
                    {
                        controlsTarget.Add(CreateRdlRectangle(accessControl as AccessRectangle));
                        continue;
                    }

                    if (accessControl is AccessEmbeddedImage)
                    {
                        controlsTarget.Add(CreateRdlEmbeddedImage(accessControl as AccessEmbeddedImage));
                        continue;
                    }

                    if (accessControl is AccessSubreport)
                    {
                        controlsTarget.Add(CreateRdlSubreport(accessControl as AccessSubreport));
                        continue;
                    }

                    if (accessControl is AccessPagebreak)
                    {
                        controlsTarget.Add(CreateRdlPagebreak(accessControl as AccessPagebreak));
                        continue;
                    }

                    System.Diagnostics.Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, "Control type '{0}' not supported.", accessControl != null ? accessControl.GetType().FullName : "null"));
                }
            }
        }

        /// <summary>
        /// Creates a new textbox control.
        /// </summary>
        /// <param name="accessTextbox">The access Textbox control.</param>
        /// <param name="groupListName">The name of the grouplist this resides in.</param>
        /// <returns>An ActiveReports RDL Textbox.</returns>
        private TextBox CreateRdlTextbox(AccessTextbox accessTextbox, string groupListName)
        {
            TextBox textBox = CreateTextControl(accessTextbox);

            textBox.CanGrow = accessTextbox.CanGrow;
            textBox.CanShrink = accessTextbox.CanShrink;

            textBox.Style.Format = ExpressionInfo.FromString(ConvertFormat(accessTextbox.ControlSource, accessTextbox.Format, accessTextbox.DecimalPlaces));
            textBox.Value = ConvertToExpression(accessTextbox.ControlSource, accessTextbox.RunningSum, groupListName);

            return textBox;
        }

        /// <summary>
        /// Creates a new Label control.
        /// </summary>
        /// <param name="accessLabel">The Access Label control.</param>
        /// <returns>An ActiveReports RDL TextBox control.</returns>
        private TextBox CreateRdlLabel(AccessLabel accessLabel)
        {
            TextBox label = CreateTextControl(accessLabel);
            label.Value = ExpressionInfo.FromString(accessLabel.Caption);

            return label;
        }

        /// <summary>
        /// Creates a new texbox, excluding the value.
        /// </summary>
        /// <param name="accessTextControl">Any text type control, label or textbox.</param>		
        /// <returns>An ActiveReports RDL textbox object.</returns>
        private static TextBox CreateTextControl(AccessTextControlBase accessTextControl)
        {
            TextBox rdlControl = new TextBox();

            //Set all the style properties.
            ConvertCommonControlProperties(accessTextControl, rdlControl);
            rdlControl.Style.TextAlign = ConvertTextAlign(accessTextControl.TextAlign);
            rdlControl.Style.FontFamily = ExpressionInfo.FromString(accessTextControl.FontName);
            rdlControl.Style.FontSize = ExpressionInfo.FromString(accessTextControl.FontSize.ToString(CultureInfo.InvariantCulture) + "pt");
            rdlControl.Style.FontWeight = ExpressionInfo.FromString(accessTextControl.FontWeight.ToString());
            if (accessTextControl.FontItalic)
            {
                rdlControl.Style.FontStyle = ExpressionInfo.FromString("Italic");
            }

            if (accessTextControl.FontUnderline)
            {
                rdlControl.Style.TextDecoration = ExpressionInfo.FromString("Underline");
            }

            rdlControl.Style.Color = ConvertColor(accessTextControl.ForeColor);
            if (accessTextControl.Vertical)
            {
                rdlControl.Style.WritingMode = ExpressionInfo.FromString("tb-rl");
            }

            // Z-order: rectangles 0, images 10, and text, lines and subreports 20, so frames are
            // drawn behind their content.
            rdlControl.ZIndex = 20;
            return rdlControl;
        }

        /// <summary>
        /// Create an RDL line.
        /// </summary>
        /// <param name="accessLine">The access line to process.</param>
        /// <returns>An ActiveReports RDL line object.</returns>
        private Line CreateRdlLine(AccessLine accessLine)
        {
            Line line = new Line();
            ConvertCommonControlProperties(accessLine, line);

            // Since RDL Lines don't support slants from left to right,
            // we need to flip them the other way and adjust the height accordingly.
            if (accessLine.LineSlant)
            {
                // Access lines may slant top-left to bottom-right or the reverse. A reversed slant
                // is drawn from the bottom corner with a negative height, so the same box gives
                // the opposite diagonal.
                line.Top = line.Top + line.Height;
                line.Height = new Length(ZERO_INCHES) - line.Height;
            }

            line.ZIndex = 20;
            return line;
        }

        /// <summary>
        /// Create an RDL Rectangle.
        /// </summary>
        /// <param name="accessRectangle">The access rectangle.</param>
        /// <returns>An ActiveReports RDL Rectangle object.</returns>
        private Rectangle CreateRdlRectangle(AccessRectangle accessRectangle)
        {
            Rectangle rectangle = new Rectangle();
            ConvertCommonControlProperties(accessRectangle, rectangle);

            rectangle.ZIndex = 0;

            return rectangle;
        }

        /// <summary>
        /// Create an RDL Image.
        /// </summary>
        /// <param name="accessImage">The access image.</param>
        /// <returns>An ActiveReports RDL Image object.</returns>
        private Image CreateRdlEmbeddedImage(AccessEmbeddedImage accessImage)
        {
            Image rdlImage = new Image();
            ConvertCommonControlProperties(accessImage, rdlImage);
            ConvertCommonImageProperties(accessImage, rdlImage);
            rdlImage.ZIndex = 10;
            return rdlImage;
        }

        /// <summary>
        /// Create an RDL Rectangle that indicates a pagebreak
        /// </summary>
        /// <param name="accessPagebreak">The data for the ageBreak from the access report.</param>
        /// <returns>An ActiveReports RDL Rectangle object.</returns>
        private Rectangle CreateRdlPagebreak(AccessPagebreak accessPagebreak)
        {
            Rectangle rdlObject = new Rectangle();
            ConvertCommonControlProperties(accessPagebreak, rdlObject);
            //We dont want this to go horizontal at all.
            rdlObject.Width = Length.Empty;

            rdlObject.PageBreakAtEnd = true;
            return rdlObject;
        }

        /// <summary>
        /// Creates the RDL object for a subreport from the information in the
        /// accessSubreport collection.
        /// </summary>
        /// <param name="accessSubreport">Contains the information for subreport from the access report.</param>
        /// <returns>A fully populated Subreport object.</returns>
        private Subreport CreateRdlSubreport(AccessSubreport accessSubreport)
        {
            Subreport subreport = new Subreport();
            ConvertCommonControlProperties(accessSubreport, subreport);
            // Only the part after the last '.' is kept. A name with no period stays whole, because
            // LastIndexOf returns -1.
            int locationOfPeriod = accessSubreport.SourceObjectName.LastIndexOf(".");
            subreport.ReportName = accessSubreport.SourceObjectName.Substring(locationOfPeriod + 1);
            subreport.ZIndex = 20;
            return subreport;
        }

        /// <summary>
        /// Copies data information from the access report to the RDL.
        /// </summary>
        /// <param name="recordSource">The record source of the given report.</param>
        /// <param name="databaseFile">The access file to get the data from.</param>
        private void CopyDataInfo(string recordSource, FileInfo databaseFile)
        {
            //Set up the global datasource for the report.
            DataSource datasource = new DataSource();
            datasource.Name = DATASOURCE_NAME;
            datasource.ConnectionProperties.DataProvider = DATA_PROVIDER;
            datasource.ConnectionProperties.ConnectString = ExpressionInfo.FromString(CONNECTION_STRING + databaseFile.FullName);
            _targetReport.Report.DataSources.Add(datasource);

            // Make dataset.
            DataSet dataset = new DataSet();
            dataset.Name = DATASET_NAME;
            dataset.Query.DataSourceName = DATASOURCE_NAME;

            //Convert the recordSource to an SQL statement if it isnt already one.
            if (!Regex.IsMatch(recordSource, @"^[\t\s\r\n]*SELECT\b.*", RegexOptions.IgnoreCase))
            {
                recordSource = (string)ExpressionInfo.FromString(string.Format("Select * From [{0}]", recordSource));
            }

            dataset.Query.CommandText = ExpressionInfo.FromString(recordSource);
            // Field names are read from the schema only. They seed the global name registry, which
            // CopyControls and expression conversion depend on, so this must run before any
            // section is copied.
            _globalObjectCollection = GetFieldNames(dataset, recordSource, databaseFile);
            _pageHeaderFooterObjectSupplement = new StringDictionary();

            //Set up the dataset and add it to the report.
            _targetReport.Report.DataSets.Add(dataset);
        }

        /// <summary>
        /// Sets the visibility of the page header and footer, based on conversion from Access to RDL.
        /// </summary>
        private void SetPageHeaderFooterVisibility()
        {
            if (_targetReport.Report.PageHeader != null)
            {
                ConvertPageHeaderFooterVisibility(_targetReport.Report.PageHeader, _managedAccessReport.PageHeader);
            }

            if (_targetReport.Report.PageFooter != null)
            {
                ConvertPageHeaderFooterVisibility(_targetReport.Report.PageFooter, _managedAccessReport.PageFooter);
            }
        }

        /// <summary>
        /// Creates a list of all reports to be converted
        /// </summary>
        /// <param name="databaseFile">The access file for conversion.</param>
        /// <param name="recordSources">Maps the name of the report to the record source.</param>
        /// <param name="reportNames">Names of all reports to process.  Can be empty.</param>
        private static void CreateReportNamesAndRecordSources(FileInfo databaseFile, StringDictionary recordSources, ref string[] reportNames)
        {
            using (AccessApplication accessApplication = AccessApplication.OpenDatabase(databaseFile))
            {
                // Get all report names if necessary.
                if (reportNames.Length == 0)
                {
                    reportNames = accessApplication.GetReportList();
                }

                // Map all report names to their record sources.
                foreach (string reportName in reportNames)
                {
                    using (AccessReport accessReport = accessApplication.OpenReport(reportName))
                    {
                        recordSources.Add(reportName, accessReport.RecordSource);
                    }
                }
            }
        }

        /// <summary>
        /// Converts the common properties found on a section.
        /// </summary>
        /// <param name="section">The section on an Access report.</param>
        /// <param name="targetControl">The target control in RDL that this information needs to be put in.</param>
        /// <returns>Height of the converted section.</returns>
        private static float ConvertCommonSectionProperties(AccessSection section, ReportItem targetControl)
        {
            //Name, Visible, BackColor, Height
            targetControl.Name = RemoveInvalidNameCharacters(section.Name);
            ConvertRdlStyle(section, targetControl.Style);
            targetControl.Visibility.Hidden = ConvertVisibleToExpression(section.Visible);
            targetControl.Style.BackgroundColor = ConvertColor(section.BackColor);
            targetControl.Height = Length.FromTwips(section.Height);
            return targetControl.Height.ToInches();
        }

        /// <summary>
        /// Converts the common properties found on a section.
        /// </summary>
        /// <param name="section">The section on an Access report.</param>
        /// <param name="targetBand">The target control in RDL that this information needs to be put in.</param>
        /// <returns>Height of the converted section.</returns>
        private static float ConvertCommonSectionPropertiesBL(AccessSection section, Band targetBand)
        {
            targetBand.Height = Length.FromTwips(section.Height);
            return targetBand.Height.ToInches();
        }

        /// <summary>
        /// Manages controls common to all controls.
        /// </summary>
        /// <param name="accessControl">The original control from Access.</param>
        /// <param name="targetControl">The target control in RDL that this information needs to be put in.</param>
        private static void ConvertCommonControlProperties(AccessControlBase accessControl, ReportItem targetControl)
        {
            targetControl.Name = RemoveInvalidNameCharacters(accessControl.Name);
            ConvertRdlStyle(accessControl, targetControl.Style);
            targetControl.Visibility.Hidden = ConvertVisibleToExpression(accessControl.Visible);

            // BackStyle 1 means opaque. Transparent controls keep no background colour.
            if (accessControl is AccessBackgroundControlBase && ((AccessBackgroundControlBase)accessControl).BackStyle == 1)
            {
                targetControl.Style.BackgroundColor = ConvertColor(((AccessBackgroundControlBase)accessControl).BackColor);
            }

            targetControl.Left = Length.FromTwips(accessControl.Left);
            targetControl.Top = Length.FromTwips(accessControl.Top);
            targetControl.Width = Length.FromTwips(accessControl.Width);
            targetControl.Height = Length.FromTwips(accessControl.Height);
        }

        /// <summary>
        /// Handles the conversion of both common picture properties and
        /// embedded images.
        /// </summary>
        /// <param name="accessImage">The source access image.</param>
        /// <param name="targetImage">The target image to copy information to.</param>
        private void ConvertCommonImageProperties(IAccessImage accessImage, Image targetImage)
        {
            // PictureType 0 is embedded, where the bitmap is read back from the exported temp
            // directory as <name>.bmp. Type 1 is linked, where only the path is kept as a literal
            // expression.
            targetImage.Sizing = MapSizeMode(accessImage.SizeMode);
            // If the image type is embedded, we actually use the Picture property on the
            // AccessEmbeddedImage object to load the data back in - the XML file doesnt contain
            // the image data rendered.
            if (accessImage.PictureType == 0)
            {
                //Embedded images
                System.Drawing.Image bitmapImage = null;
                try
                {
                    //Create image
                    bitmapImage = System.Drawing.Image.FromFile(string.Format(CultureInfo.InvariantCulture, @"{0}\{1}.bmp", _imageDirectory.FullName, targetImage.Name));
                    // The bitmap is re-encoded as BMP and stored base64 inside the report, so the
                    // report no longer depends on the temp directory, which is deleted after each
                    // report.
                    MemoryStream memoryStream = new MemoryStream();
                    bitmapImage.Save(memoryStream, ImageFormat.Bmp);

                    //Set-up embedded image
                    EmbeddedImage embeddedImage = new EmbeddedImage();
                    embeddedImage.ImageData = Convert.ToBase64String(memoryStream.ToArray());
                    embeddedImage.MIMEType = "image/bmp";

                    string imageName = RemoveInvalidNameCharacters(targetImage.Name);
                    embeddedImage.Name = imageName;

                    //Insert information into the ReportDefinition and the Image
                    _targetReport.Report.EmbeddedImages.Add(embeddedImage);
                    targetImage.Value = ExpressionInfo.FromString(imageName);
                    targetImage.Source = ImageSource.Embedded;
                    targetImage.MIMEType = ExpressionInfo.FromString(embeddedImage.MIMEType);
                }
                catch (COMException)
                {
                    // This happens when the image is placed in the report designer as just copy / pasted.
                    if (!AccessHelper.StringIsNullOrEmpty(accessImage.Picture))
                    {
                        targetImage.Value = ExpressionInfo.FromString(string.Format(CultureInfo.InvariantCulture, @"=""{0}""", accessImage.Picture));
                    }
                    else
                    {
                        Tracer.Trace("No information available for image " + targetImage.Name);
                        targetImage.Value = ExpressionInfo.FromString("null");
                    }
                }
                catch (OutOfMemoryException e)
                {
                    throw new AccessImportException(targetImage.Name + ".bmp is in an image format incompatible with GDI+.", e.InnerException);
                }
                catch (FileNotFoundException e)
                {
                    Console.WriteLine(new AccessImportException(targetImage.Name + ".bmp could not be found.", e.InnerException).Message);
                    _needToShowMessage = true;
                }
                finally
                {
                    if (bitmapImage != null)
                    {
                        bitmapImage.Dispose();
                    }
                }
            }
            else if (accessImage.PictureType == 1)
            {
                if (!AccessHelper.StringIsNullOrEmpty(accessImage.Picture))
                {
                    targetImage.Value = ExpressionInfo.FromString(string.Format(CultureInfo.InvariantCulture, @"=""{0}""", accessImage.Picture));
                }
                else
                {
                    Tracer.Trace("No information available for image " + targetImage.Name);
                    targetImage.Value = ExpressionInfo.FromString("null");
                }
            }
        }

        /// <summary>
        /// Converts information from the access page header/footer to the target RDL visibility settings.
        /// </summary>
        /// <param name="currentPageHeaderFooter">The page header/footer to map to.</param>
        /// <param name="pageHeaderFooterVisibility">// 0 = All Pages Displayed, 1 = Hide On Last, 2 = Hide on First, 3 = Hide On First / Last.</param>
        private static void ConvertPageHeaderFooterVisibility(PageHeaderFooter currentPageHeaderFooter, byte pageHeaderFooterVisibility)
        {
            // 0 prints on every page. 1 keeps only the last page, 2 keeps only the first page, and
            // 3 keeps neither. Unknown values are treated like 0.
            switch (pageHeaderFooterVisibility)
            {
                case 1:
                    currentPageHeaderFooter.PrintOnLastPage = true;
                    break;
                case 2:
                    currentPageHeaderFooter.PrintOnFirstPage = true;
                    break;
                case 3:
                    break;
                default:
                    currentPageHeaderFooter.PrintOnFirstPage = true;
                    currentPageHeaderFooter.PrintOnLastPage = true;
                    break;
            }
        }

        /// <summary>
        /// Removes all special characters that would cause a name to not be valid.
        /// </summary>
        /// <param name="sourceString">The source string we are building off of.</param>
        /// <returns>a version of the source string that is a valid name.</returns>
        private static string RemoveInvalidNameCharacters(string sourceString)
        {
            // Everything before the first letter is dropped, so a name always starts with a
            // letter. Then every character that is not allowed in an identifier becomes '_'. For
            // example, "1st Name" becomes "st_Name", and a name with no letters at all becomes
            // empty.
            Regex startRegEx = new Regex(@"
				[\p{Lu}\p{Ll}\p{Lt}\p{Lo}].*",
                RegexOptions.IgnorePatternWhitespace);
            string retValue = startRegEx.Match(sourceString).ToString();

            Regex specialCharactersRegEx = new Regex(@"
				[^\p{Lu}\p{Ll}\p{Lt}\p{Lm}\p{Lo}\p{Nl}\p{Nd}\p{Mn}\p{Mc}\p{Pc}]",
                RegexOptions.IgnorePatternWhitespace);
            return specialCharactersRegEx.Replace(retValue, "_");
        }
        #endregion

        #region Private Helper Methods
        /// <summary>
        /// Indicates if there is a specific group level.
        /// </summary>
        /// <param name="groupLevel">The grouplevel to open.</param>
        /// <returns>True if there is the group level, else false.</returns>
        private bool IsThereGroupLevel(int groupLevel)
        {
            AccessGroupLevel accessGroupLevel = null;
            // Existence is probed by opening. The wrapper throws for a missing level or section,
            // and that is read as "not present".
            try
            {
                accessGroupLevel = _managedAccessReport.OpenGroupLevel(groupLevel);
                return true;
            }
            catch (AccessWrapperException)
            {
                return false;
            }
            finally
            {
                if (accessGroupLevel != null)
                    accessGroupLevel.Dispose();
            }
        }

        /// <summary>
        /// Indicates if there is a specific section.
        /// </summary>
        /// <param name="sectionIndex">The section index to open.</param>
        /// <returns>True if there is a section, else false.</returns>
        private bool IsThereSection(SectionIndex sectionIndex)
        {
            AccessSection accessSection = null;
            try
            {
                accessSection = _managedAccessReport.OpenSection(sectionIndex);

                return true;
            }
            catch (AccessWrapperException)
            {
                return false;
            }
            finally
            {
                // accessSection is allowed to be null because the OpenSection could have failed
                if (accessSection != null)
                    accessSection.Dispose();
            }
        }

        /// <summary>
        /// Returns the names of all fields in a recordsource.
        /// </summary>
        /// <param name="dataSet">Dataset to add fields to.</param>
        /// <param name="recordSource">Name of the recordsource.</param>
        /// <param name="databaseFile">The path to the Access database file.</param>
        /// <returns>The list of fields  found in the data source</returns>
        private StringDictionary GetFieldNames(DataSet dataSet, string recordSource, FileInfo databaseFile)
        {
            string connString = @"Provider=Microsoft.Jet.OLEDB.4.0;User ID=Admin;Data Source="
                + databaseFile.FullName + ";Mode=Share Deny None;Extended Properties=\"\";" +
                @"Jet OLEDB:System database="""";Jet OLEDB:Registry Path="""";" +
                @"Jet OLEDB:Engine Type=5;Jet OLEDB:Database Locking Mode=1;Jet OLEDB:Global Partial Bulk Ops=2;" +
                @"Jet OLEDB:Global Bulk Transactions=1;Jet OLEDB:Create System Database=False;Jet OLEDB:Encrypt Database=False;" +
                @"Jet OLEDB:Don't Copy Locale on Compact=False;Jet OLEDB:Compact Without Replica Repair=False;Jet OLEDB:SFP=False";

            StringDictionary retValue = null;

            try
            {
                retValue = new StringDictionary();
                using (OleDbConnection connection = new OleDbConnection(connString))
                {
                    connection.Open();
                    using (OleDbCommand command = new OleDbCommand(recordSource, connection))
                    {
                        using (IDataReader reader = command.ExecuteReader(CommandBehavior.SchemaOnly))
                        {
                            DataTable schema = reader.GetSchemaTable();
                            // With no schema table, the registry is returned empty.
                            if (schema == null)
                                return retValue;

                            foreach (DataRow row in schema.Rows)
                            {
                                string columnName = Convert.ToString(row["ColumnName"]);
                                // Duplicate column names are added once. On an OLE DB error the
                                // registry stays empty and the user is told afterwards.
                                if (!retValue.ContainsKey(columnName))
                                {
                                    dataSet.Fields.Add(new Field(RemoveInvalidNameCharacters(columnName), columnName, (ExpressionInfo)null));
                                    retValue.Add(columnName, "Fields");
                                }
                            }
                        }
                    }
                }
            }
            catch (OleDbException exe)
            {
                Console.WriteLine(exe.Message);
                _needToShowMessage = true;
            }

            return retValue;
        }

        /// <summary>
        /// Handles all style properties besides position.
        /// </summary>
        /// <param name="accessVisualElement">An Access visual element - new object model related.</param>
        /// <param name="targetStyle">The target object/element that needs to be in RDL.</param>
        private static void ConvertRdlStyle(AccessCommonBase accessVisualElement, Style targetStyle)
        {
            bool isSpecialEffect = false;
            Length borderHeight;

            byte borderStyle = 0, borderWidth = 1;
            int borderColor = 0;

            if (accessVisualElement is AccessControlBase)
            {
                AccessControlBase accessControl = accessVisualElement as AccessControlBase;
                borderStyle = accessControl.BorderStyle;
                borderWidth = accessControl.BorderWidth;
                borderColor = accessControl.BorderColor;
            }

            // Raised, sunken, etched and other special effects override the control's own border.
            // They get a fixed light grey 2pt border. A width of 0 in Access means hairline and is
            // mapped to 0.25pt.
            targetStyle.BorderStyle.Default = MapBorderStyle(borderStyle, accessVisualElement.SpecialEffect, ref isSpecialEffect);
            if (isSpecialEffect)
            {
                targetStyle.BorderColor.Default = ExpressionInfo.FromString("LightGrey");
                targetStyle.BorderWidth.Default = ExpressionInfo.FromString("2pt");
                borderHeight = "2pt";
            }
            else
            {
                targetStyle.BorderColor.Default = ConvertColor(borderColor);
                if (borderWidth == 0)
                {
                    targetStyle.BorderWidth.Default = ExpressionInfo.FromString(".25pt");
                    borderHeight = "0.25pt";
                }
                else
                {
                    targetStyle.BorderWidth.Default = ExpressionInfo.FromString(Convert.ToString(borderWidth, CultureInfo.InvariantCulture) + "pt");
                    borderHeight = Convert.ToString(borderWidth, CultureInfo.InvariantCulture) + "pt";
                }
            }

            // If the control is capable of padding, calculate accordingly.
            if (accessVisualElement is AccessTextControlBase)
            {
                AccessTextControlBase textControl = accessVisualElement as AccessTextControlBase;
                Length paddingTop = Length.FromTwips(textControl.TopMargin);
                Length paddingBottom = Length.FromTwips(textControl.BottomMargin);
                Length paddingLeft = Length.FromTwips(textControl.LeftMargin);
                Length paddingRight = Length.FromTwips(textControl.RightMargin);
                // Padding floor is the border width less 2pt, but never under 1pt. For example, a
                // 5pt border gives 3pt, and a 0.25pt hairline gives 1pt. Each side then takes the
                // larger of this floor and the control's own margin converted from twips.
                Length border = borderHeight - "2pt";
                if (border < ONE_POINT)
                {
                    border = ONE_POINT;
                }

                if (border >= paddingTop)
                {
                    targetStyle.PaddingTop = ExpressionInfo.FromString((string)border);
                }
                else
                {
                    targetStyle.PaddingTop = ExpressionInfo.FromString((string)paddingTop);
                }

                if (border >= paddingBottom)
                {
                    targetStyle.PaddingBottom = ExpressionInfo.FromString((string)border);
                }
                else
                {
                    targetStyle.PaddingBottom = ExpressionInfo.FromString((string)paddingBottom);
                }

                if (border >= paddingLeft)
                {
                    targetStyle.PaddingLeft = ExpressionInfo.FromString((string)border);
                }
                else
                {
                    targetStyle.PaddingLeft = ExpressionInfo.FromString((string)paddingLeft);
                }

                if (border >= paddingRight)
                {
                    targetStyle.PaddingRight = ExpressionInfo.FromString((string)border);
                }
                else
                {
                    targetStyle.PaddingRight = ExpressionInfo.FromString((string)paddingRight);
                }
            }
        }

        /// <summary>
        /// Handles the mapping of border styles from Access to RDL.  See comment for method purpose.
        /// </summary>
        /// <param name="borderStyle">The border style from the original control.</param>
        /// <param name="specialEffect">The special effects from the original control</param>
        /// <param name="hasSpecialEffects">Bool to determine if there exists special effects.</param>
        /// <returns>Expression Info object that can be placed into the Style.BorderStyle</returns>
        /// <remarks>
        /// These values were found by examining a .rpt and corresponding ReportML XML file of the same report.
        /// Currently, the ActiveReports preview does not supporting mapping half-border-widths styles currently because
        /// it is somewhat complicated.  Notes about the behavior in regards to the Access Preview:
        /// 
		/// The issue is related to our support for common border properties.  There are CSS-based styles 
		/// that display the border with half its width on one side of the shape and half on the other.  
		/// Our support for this is not implemented.  So the border is a grove of 12 pts.  And the background 
		/// color is 12 pts away from the textbox.  +3 for the padding, that's 12+12+3 = 27 px.
        /// 
        /// Adjusting the border width by 1.5 and proceeding forward is a feasible option.
        /// </remarks>
        private static ExpressionInfo MapBorderStyle(byte borderStyle, byte specialEffect, ref bool hasSpecialEffects)
        {
            hasSpecialEffects = false;
            string styleName;
            switch (specialEffect)
            {
                case 0: //Normal
                    switch (borderStyle)
                    {
                        case 0:
                            styleName = "None";
                            break;

                        case 1:
                            styleName = "Solid";
                            break;

                        case 2:
                        case 3:
                            styleName = "Dashed";
                            break;
                        case 4:
                        case 5:
                        case 6:
                        case 7:
                            styleName = "Dotted";
                            break;
                        default:
                            styleName = "Solid";
                            break;
                    }

                    break;
                case 1: //Raised
                    styleName = "Outset";
                    hasSpecialEffects = true;
                    break;
                case 2: //Inset
                    styleName = "Inset";
                    hasSpecialEffects = true;
                    break;
                case 3: //Etched
                    styleName = "Groove";
                    hasSpecialEffects = true;
                    break;
                // Shadowed and chiseled have no RDL equivalent. They show no border but still
                // count as special effects for padding purposes.
                default: //Shadowed and chiseled
                    styleName = "None";
                    hasSpecialEffects = true;
                    break;
            }

            return ExpressionInfo.FromString(styleName);
        }

        /// <summary>
        /// Maps the sizing mode to the correct type.
        /// </summary>
        /// <param name="sizeMode">Sizing mode defined in Access.</param>
        /// <returns>Sizing mode for the ActiveReports image object.</returns>
        private ImageSizing MapSizeMode(byte sizeMode)
        {
            switch (sizeMode)
            {
                case 0:
                    return ImageSizing.Clip;

                case 1:
                    return ImageSizing.Fit;
                case 3:
                    return ImageSizing.FitProportional;
                default:
                    return ImageSizing.AutoSize;
            }
        }

        /// <summary>
        /// Converts an OLE color value to an appropriate .Net color.
        /// </summary>
        /// <param name="color">Color value of OLE type.</param>
        /// <returns>Returns the expression info representation of the color value.</returns>
        private static ExpressionInfo ConvertColor(int color)
        {
            // Named colours are emitted by name, others as HTML hex such as "#1F2E3D". The value
            // is OLE BGR-ordered, which FromOle handles.
            Color accessColor = ColorTranslator.FromOle(color);
            if (accessColor.IsNamedColor)
            {
                return ExpressionInfo.FromString(accessColor.Name);
            }

            return ExpressionInfo.FromString(ColorTranslator.ToHtml(accessColor));
        }

        /// <summary>
        /// Converts a boolean variable to the ActiveReports visibility.
        /// </summary>
        /// <param name="accessVisible">Source visibility.</param>
        /// <returns>Destination visibility.</returns>
        private static ExpressionInfo ConvertVisibleToExpression(bool accessVisible)
        {
            // Access stores visibility and RDL stores hidden, so the value is negated and
            // lower-cased to "true" or "false".
            return ExpressionInfo.FromString((!accessVisible).ToString().ToLower(CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Converts an Access control source to an ActiveReports format string.
        /// </summary>
        /// <param name="controlSource">Control source, e.g. "Date()".</param>
        /// <param name="format">Format String.</param>
        /// <param name="decimalPlaces">Number of decimal places.</param>
        /// <returns>An ActiveReports format string.</returns>
        private string ConvertFormat(string controlSource, string format, byte decimalPlaces)
        {
            /* Handle the standard dateTime format type, which uses the controlsource for determining
             * its output format
             */
            string formatExpressionBase = "";
            bool isSpecialType = true;

            // Month abbreviations are upper-cased before the match, because in .NET format strings
            // lowercase "mm" means minutes.
            format = format.Replace("mmm", "MMM"); //Needed because format is shared with TextControls
            switch (format)
            {
                case "General Date":
                    // General Date is narrowed by what the control shows: date only for Date(),
                    // long time for Time(), and full date and time otherwise.
                    if (controlSource.IndexOf("Date()") > -1)
                        return "d";
                    else
                    {
                        if (controlSource.IndexOf("Time()") > -1)
                            return "T";
                        else
                            return "G";
                    }

                case "Long Time":
                    return "T";
                case "Medium Time":
                    return "t";
                case "Short Time":
                    return "HH:mm";
                case "Long Date":
                    return "D";
                case "Medium Date":
                    return "dd-MMM-yy";
                case "Short Date":
                    return "d";
                case "General Number":
                    format = "G";
                    break;
                case "Currency":
                    format = "C";
                    break;
                case "Euro":
                    return "€0.00";
                case "Fixed":
                    format = "F";
                    break;
                case "Standard":
                    format = "N";
                    break;
                case "Percent":
                    format = "P";
                    break;
                case "Scientific":
                    format = "E";
                    break;
                case "Yes/No":
                    // Boolean formats become an IIF expression over the control source, with the
                    // '=' stripped so it can be nested.
                    formatExpressionBase = controlSource.Replace("=", "");
                    return string.Format(
                                        CultureInfo.InvariantCulture,
                                        @"=IIF({0},""Yes"",""No"")",
                                        formatExpressionBase);
                case "True/False":
                    formatExpressionBase = controlSource.Replace("=", "");
                    return string.Format(
                                        CultureInfo.InvariantCulture,
                                        @"=IIF({0},""True"",""False"")",
                                        formatExpressionBase);
                case "On/Off":
                    formatExpressionBase = controlSource.Replace("=", "");
                    return string.Format(
                                        CultureInfo.InvariantCulture,
                                        @"=IIF({0},""On"",""Off"")",
                                        formatExpressionBase);
                default:
                    isSpecialType = false;
                    break;
            }

            //If this isnt a special format type, figure out the decimal places to put in.
            if (!isSpecialType)
            {
                // Decimal places of 255 mean "auto" and keep the mapped format as is. For formats
                // with no named mapping, 1–15 places build a pattern such as "0.00" for 2. Any
                // other value falls through to an empty format.
                if (decimalPlaces == 255)
                {
                    return format;
                }
                else if (decimalPlaces == 0)
                {
                    return "0";
                }
                else if (decimalPlaces > 0 && decimalPlaces < 16)
                {
                    char zero = '0';
                    StringBuilder val = new StringBuilder("0.", 17);
                    val = val.Append(zero, decimalPlaces);
                    return val.ToString();
                }
            }
            else
            {
                if (decimalPlaces == 255)
                {
                    return format;
                }
                else
                {
                    // Named numeric formats get a precision suffix. For example, Currency with 2
                    // places becomes "C2".
                    return format + decimalPlaces.ToString(CultureInfo.InvariantCulture);
                }
            }

            return "";
        }

        /// <summary>
        /// Convert an Access control source to ActiveReports expression.
        /// </summary>
        /// <param name="controlSource">The controlsource for the expression.</param>
        /// <param name="runningSum">The running sum for the textbox.</param>
        /// <param name="groupListName">The name of the grouplist.</param>
        /// <returns>An ActiveReports expression.</returns>
        private ExpressionInfo ConvertToExpression(string controlSource, byte runningSum, string groupListName)
        {
            if (!AccessHelper.StringIsNullOrEmpty(controlSource))
            {
                // RunningSum 0 means a plain value. 1 means a running sum scoped to the enclosing
                // group list. Any other value means a running sum scoped to the whole dataset. A
                // control source without a leading '=' is treated as a bare field name.
                if (runningSum == 0) // No Running Sum
                {
                    if (controlSource[0] != '=')
                    {
                        controlSource = string.Format(CultureInfo.InvariantCulture, "=Fields!{0}.Value", controlSource);
                    }
                    else
                    {
                        ReplaceFields(ref controlSource);
                    }
                }
                else if (runningSum == 1)
                {
                    if (controlSource[0] != '=')
                    {
                        controlSource = string.Format(CultureInfo.InvariantCulture, "=RunningValue(Fields!{0}.Value, Sum, \"{1}\")", controlSource, groupListName);
                    }
                    else
                    {
                        ReplaceRunningFields(ref controlSource, groupListName);
                    }
                }
                else // Running Sum Over Group
                {
                    if (controlSource[0] != '=')
                    {
                        controlSource = string.Format(CultureInfo.InvariantCulture, "=RunningValue(Fields!{0}.Value, Sum, \"{1}\")", controlSource, DATASET_NAME);
                    }
                    else
                    {
                        ReplaceRunningFields(ref controlSource, DATASET_NAME);
                    }
                }
            }

            // Lazy match up to the first ".Value", so names holding non-ASCII or other characters
            // are still caught. Every match is then rewritten to its field, parameter or
            // report-item form.
            Regex startRegEx = new Regex(@"
				Fields\!				# Find the beginning keyword of 'Field!'
				(?<field>.+?)			# Grab all characters and name the word 'field'.  This allows for foreign characters
				\.Value					# Character reading ends at .Value",
                RegexOptions.IgnorePatternWhitespace);

            MatchCollection fields = startRegEx.Matches(controlSource);
            foreach (Match field in fields)
            {
                BuildParametersAndGlobalObjects(field, ref controlSource);
            }

            return ExpressionInfo.FromString(controlSource);
        }

        /// <summary>
        /// This fixes the field that we may or may not want to use.
        /// </summary>
        /// <param name="field">Current field.</param>
        /// <param name="controlSource">Source containing the field.</param>
        private void BuildParametersAndGlobalObjects(Match field, ref string controlSource)
        {
            string actualField = field.Groups["field"].ToString();
            string parameterName;
            ReportParameter reportParameter;
            QueryParameter parameter;

            // Any Fields!x.Value whose name is not a known field or control is taken to be a query
            // parameter. It is registered once, as report parameter P_x_ plus query parameter @x,
            // so repeated uses share one parameter.
            if (!_globalObjectCollection.ContainsKey(actualField))
            {
                _globalObjectCollection.Add(actualField, "Parameters");

                //Clean up name, set the name, prompt, etc.
                parameterName = RemoveInvalidNameCharacters(actualField);
                parameterName = string.Format(CultureInfo.InvariantCulture, "P_{0}_", parameterName);

                reportParameter = new ReportParameter();
                reportParameter.Name = parameterName;
                reportParameter.Nullable = true;
                reportParameter.Prompt = actualField;
                _targetReport.Report.ReportParameters.Add(reportParameter);

                // Add the Query Parameters
                parameter = new QueryParameter();
                parameter.Name = "@" + actualField;
                parameter.Value = ExpressionInfo.FromString(string.Format(CultureInfo.CurrentCulture, "=Parameters!{0}.Value", parameterName));

                // If the datasource isnt set (this happens if there are no fields), 
                // this causes us to crash, so default it to the global data source name.
                if (_targetReport.Report.DataSets[0].Query.QueryParameters.Count == 0)
                {
                    _targetReport.Report.DataSets[0].Query.DataSourceName = DATASOURCE_NAME;
                }

                _targetReport.Report.DataSets[0].Query.QueryParameters.Add(parameter);

                _parameters.Add(actualField, parameterName);
            }

            // A name registered as a report item is rewritten to ReportItems!name.Value. In page
            // header/footer mode, a name that clashed with a field or parameter also counts,
            // through the supplement dictionary. Otherwise the name becomes a parameter reference
            // or a sanitised field reference.
            if ((_globalObjectCollection[actualField] == "ReportItems")
                || (_inPageHeaderFooterMode && _pageHeaderFooterObjectSupplement[actualField] == "ReportItems"))
            {
                controlSource = controlSource.Replace(
                                        string.Format(CultureInfo.InvariantCulture, "Fields!{0}.Value", actualField),
                                        string.Format(CultureInfo.InvariantCulture, "ReportItems!{0}.Value", RemoveInvalidNameCharacters(actualField)));
            }
            else if (_globalObjectCollection[actualField] == "Parameters")
            {
                controlSource = controlSource.Replace(
                                        string.Format(CultureInfo.InvariantCulture, "Fields!{0}.Value", actualField),
                                        string.Format(CultureInfo.InvariantCulture, "Parameters!{0}.Value", _parameters[actualField]));
            }
            else
            {
                controlSource = controlSource.Replace(
                    string.Format(CultureInfo.InvariantCulture, "Fields!{0}.Value", actualField),
                    string.Format(CultureInfo.InvariantCulture, "Fields!{0}.Value", RemoveInvalidNameCharacters(actualField)));
            }
        }

        /// <summary>
        /// Converts a group expression from Access to RDL.
        /// </summary>
        /// <param name="source">The control expression.</param>
        /// <param name="groupOn">Switch on how to group the given expression accordingly.</param>
        /// <param name="groupInterval">The group interval, only used in some group cases.</param>
        /// <returns>An ActiveReports Expression.</returns>
        private ExpressionInfo ConvertToExpressionGroup(string source, int groupOn, long groupInterval)
        {
            //group on: 0 = Each value,1 = Prefix Char,2 = Year, 3 = Quarter, 4 = Month, 5 = Week, 6 = Day, 7 = Hour, 8 = Minute, 9 = Interval.
            string returnValue = source;
            if (!AccessHelper.StringIsNullOrEmpty(returnValue))
            {
                returnValue = (string)ConvertToExpression(returnValue, 0, "");
                if (groupOn == 1)
                {
                    // Prefix grouping takes the first groupInterval characters of the converted
                    // expression.
                    returnValue = string.Format(CultureInfo.InvariantCulture, "{0}.substring(0, {1})", returnValue, groupInterval);
                }
                else if (groupOn == 2)
                {
                    returnValue = string.Format(CultureInfo.InvariantCulture, @"=Year({0})", returnValue.Trim(new char[] { '=' }));
                }
                else if (groupOn == 3)
                {
                    // Quarter plus 4 × year gives one key per calendar quarter across years. For
                    // example, Q2 of 2020 is 2 + 8080 = 8082.
                    returnValue = string.Format(CultureInfo.InvariantCulture, @"=DatePart(""q"", {0}) + 4 * Year({0})", returnValue.Trim(new char[] { '=' }));
                }
                else if (groupOn == 4)
                {
                    // Month plus 12 × year keeps the same month of different years apart.
                    returnValue = string.Format(CultureInfo.InvariantCulture, @"=Month({0}) + 12 * Year({0})", returnValue.Trim(new char[] { '=' }));
                }
                else if (groupOn == 5)
                {
                    // Week plus 53 × year keeps weeks of different years apart. Week 1 of 2021
                    // (10714) sorts after week 52 of 2020 (10712).
                    returnValue = string.Format(CultureInfo.InvariantCulture, @"=DatePart(""ww"", {0}) + 53 * Year({0})", returnValue.Trim(new char[] { '=' }));
                }
                else if (groupOn == 6)
                {
                    // Day of the year plus 366 × year gives one key per calendar date.
                    returnValue = string.Format(CultureInfo.InvariantCulture, @"=DatePart(""y"", {0}) + 366 * Year({0})", returnValue.Trim(new char[] { '=' }));
                }
                else if (groupOn == 7)
                {
                    returnValue = string.Format(CultureInfo.InvariantCulture, @"=Hour({0})", returnValue.Trim(new char[] { '=' }));
                }
                else if (groupOn == 8)
                {
                    returnValue = string.Format(CultureInfo.InvariantCulture, @"=Minute({0})", returnValue.Trim(new char[] { '=' }));
                }
                else if (groupOn == 9)
                {
                    // Interval grouping buckets by integer division. With an interval of 10,
                    // values 0–9 give 0 and 10–19 give 1. A groupInterval of zero makes the
                    // division undefined.
                    returnValue = string.Format(CultureInfo.InvariantCulture, @"=Int(({0}) / {1})", returnValue.Trim(new char[] { '=' }), groupInterval);
                }
            }

            return ExpressionInfo.FromString(returnValue);
        }

        /// <summary>
        /// Does the simple-minded replacements of strings in the control source 
        /// to do the correct function in RDL.  Needs to be enhanced for more
        /// expressions where we cannot convert based only on string.Replace.
        /// </summary>
        /// <param name="source">The current control source.</param>
        private void ReplaceFields(ref string source)
        {
            source = source.Replace("[Page]", "Globals.PageNumber");
            source = source.Replace("[Pages]", "Globals.TotalPages");
            source = source.Replace("mmm", "MMM");
            // Plain text replace, so "Null" inside a longer word or a string literal is changed
            // too.
            source = source.Replace("Null", "System.DBNull.Value");
            // Brackets are turned into Fields!…Value only after [Page] and [Pages] are handled.
            // Reversing this order would make those two into field references.
            source = source.Replace("[", "Fields!");
            source = source.Replace("]", ".Value");
            if (source.IndexOf("Date()") > -1)
            {
                source = source.Replace("Date()", "Today()");
                source = source.Replace("General Date", "Short Date");
                source = source.Replace("Medium Date", "dd-MMM-yy");
            }
            else if (source.IndexOf("Time()") > -1)
            {
                source = source.Replace("Time()", "TimeOfDay()");
                source = source.Replace("General Date", "Long Time");
                source = source.Replace("Short Time", "HH:mm");
                source = source.Replace("Medium Time", "Short Time");
            }
            else
            {
                source = source.Replace("General Date", "G");
                source = source.Replace("Medium Date", "dd-MMM-yy");
                source = source.Replace("Short Time", "HH:mm");
                source = source.Replace("Medium Time", "Short Time");
            }
        }

        /// <summary>
        /// Converts the control source to an expression that uses the RunningValue 
        /// function inside of RDL.
        /// </summary>
        /// <param name="source">The original control source.</param>
        /// <param name="groupListName">The cumulative list of grouplists to use for the expression.</param>
        private void ReplaceRunningFields(ref string source, string groupListName)
        {
            int paraLoc = 0;
            string aggregateFunction = null;
            if (source.IndexOf('=') == 0)
            {
                ReplaceFields(ref source);
                paraLoc = source.IndexOf('(');
                // An expression that starts with '(' has no aggregate name and is left as it is.
                if (paraLoc > 1)
                {
                    // For "=Sum(x)" the aggregate name is the text between '=' and the first '('
                    // ("Sum"). It is renamed to RunningValue, and ", Sum, \"scope\"" is inserted
                    // before the last ')', giving "=RunningValue(x, Sum, \"scope\")".
                    aggregateFunction = source.Substring(1, paraLoc - 1);
                    // Only the name before the first '(' is renamed; field names are left alone.
                    source = "=RunningValue" + source.Substring(paraLoc);
                    paraLoc = source.LastIndexOf(')');
                    source = source.Insert(paraLoc, string.Format(@", {0}, ""{1}""", aggregateFunction, groupListName));
                }
            }
        }

        /// <summary>
        /// Converts information about forcing a newpage into the RDL language.
        /// </summary>
        /// <param name="forceNewPage">Force new page duration.</param>
        /// <param name="parentRect">Object that needs the conversion property.</param>
        /// <remarks>Adds an visibility expression before you do the piece of code first inside the list...need to copy it back and forth though.</remarks>
        private static void ConvertForceNewPageRect(byte forceNewPage, Rectangle parentRect)
        {
            switch (forceNewPage)
            {
                case 1: // Force New Page Before Section
                    parentRect.PageBreakAtStart = true;
                    break;

                case 2: // Force New Page After Section
                    parentRect.PageBreakAtEnd = true;
                    break;

                case 0: // No New Page
                    break;

                case 3: // Force New Page Before And After Section
                    parentRect.PageBreakAtStart = true;
                    parentRect.PageBreakAtEnd = true;
                    break;
            }
        }

        /// <summary>
        /// Converts information about forcing a newpage into the RDL language using the banded list custom object
        /// </summary>
        /// <param name="forceNewPage">Force new page duration.</param>
        /// <param name="parentBand">Object that needs the conversion property.</param>
        /// <remarks>Adds an visibility expression before you do the piece of code first inside the list...need to copy it back and forth though.</remarks>
        private static void ConvertForceNewPageBL(byte forceNewPage, Band parentBand)
        {
            switch (forceNewPage)
            {
                case 1: // Force New Page Before Section
                    parentBand.PageBreakAtStart = true;
                    break;

                case 2: // Force New Page After Section
                    parentBand.PageBreakAtEnd = true;
                    break;

                case 0: // No New Page
                    break;

                case 3: // Force New Page Before And After Section
                    parentBand.PageBreakAtStart = true;
                    parentBand.PageBreakAtEnd = true;
                    break;
            }
        }

        /// <summary>
        /// Converts information about forcing a newpage into the RDL language.
        /// </summary>
        /// <param name="forceNewPage">Force new page duration.</param>
        /// <param name="parentList">Object that needs the conversion property.</param>
        /// <remarks>Adds an visibility expression before you do the piece of code first inside the list...need to copy it back and forth though.</remarks>
        private void ConvertForceNewPageList(byte forceNewPage, List parentList)
        {
            switch (forceNewPage)
            {
                case 1: // Force New Page Before Section
                    parentList.PageBreakAtStart = true;
                    break;

                case 2: // Force New Page After Section
                    parentList.PageBreakAtEnd = true;
                    break;

                case 0: // No New Page
                    break;

                case 3: // Force New Page Before And After Section
                    parentList.PageBreakAtStart = true;
                    parentList.PageBreakAtEnd = true;
                    break;
            }
        }

        /// <summary>
        /// Converts the text align property from Access to RDL.
        /// </summary>
        /// <param name="textAlign">How to align text.  Only left, centered and right allowed.</param>
        /// <returns>An ActiveReports TextAlign property setting.</returns>
        private static ExpressionInfo ConvertTextAlign(byte textAlign)
        {
            string retValue;

            switch (textAlign)
            {
                case 1:
                    retValue = "Left";
                    break;
                case 2:
                    retValue = "Center";
                    break;
                case 3:
                    retValue = "Right";
                    break;
                default:
                    retValue = "General";
                    break;
            }

            return ExpressionInfo.FromString(retValue);
        }

        /// <summary>
        /// Changes Access sizing information to an RDL setting.
        /// </summary>
        /// <param name="paperSize">Construct from Access printer object.</param>
        private void ConvertPaperSize(int paperSize)
        {
            Length pageWidth = Length.Empty;
            Length pageHeight = Length.Empty;

            switch (paperSize)
            {
                case 1:
                case 2:
                case 18:
                    pageWidth = "8.5in";
                    pageHeight = "11in";
                    break;
                case 3:
                case 17:
                    pageWidth = "11in";
                    pageHeight = "17in";
                    break;
                case 4:
                    pageWidth = "17in";
                    pageHeight = "11in";
                    break;
                case 5:
                    pageWidth = "8.5in";
                    pageHeight = "14in";
                    break;
                case 6:
                    pageWidth = "5.5in";
                    pageHeight = "8.5in";
                    break;
                case 7:
                    pageWidth = "7.25in";
                    pageHeight = "10.5in";
                    break;
                case 8:
                    pageWidth = "297mm";
                    pageHeight = "420mm";
                    break;
                case 9:
                case 10:
                    pageWidth = "210mm";
                    pageHeight = "297mm";
                    break;
                case 11:
                    pageWidth = "148mm";
                    pageHeight = "210mm";
                    break;
                case 12:
                case 33:
                    pageWidth = "250mm";
                    pageHeight = "353mm";
                    break;
                case 13:
                case 34:
                    pageWidth = "176mm";
                    pageHeight = "250mm";
                    break;
                case 14:
                    pageWidth = "8.5in";
                    pageHeight = "13in";
                    break;
                case 15:
                    pageWidth = "215mm";
                    pageHeight = "275mm";
                    break;
                case 16:
                    pageWidth = "10in";
                    pageHeight = "14in";
                    break;
                case 19://Envelope #9
                    pageWidth = "3.875in";
                    pageHeight = "8.875in";
                    break;
                case 20://Envelope #10
                    pageWidth = "4.125in";
                    pageHeight = "9.5in";
                    break;
                case 21://Envelope #11
                    pageWidth = "4.5in";
                    pageHeight = "10.375in";
                    break;
                case 22://Envelope #12
                    pageWidth = "4.75in";
                    pageHeight = "11in";
                    break;
                case 23://Envelope #14
                    pageWidth = "5in";
                    pageHeight = "11.5in";
                    break;
                case 24://C size sheet
                    pageWidth = "17in";
                    pageHeight = "22in";
                    break;
                case 25://D size sheet
                    pageWidth = "22in";
                    pageHeight = "34in";
                    break;
                case 26://E size sheet
                    pageWidth = "34in";
                    pageHeight = "44in";
                    break;
                case 27://Envelope DL
                    pageWidth = "110mm";
                    pageHeight = "220mm";
                    break;
                case 28://Envelope C5
                    pageWidth = "162mm";
                    pageHeight = "229mm";
                    break;
                case 29://Envelope C3
                    pageWidth = "324mm";
                    pageHeight = "458mm";
                    break;
                case 30://Envelope C4
                    pageWidth = "229mm";
                    pageHeight = "324mm";
                    break;
                case 31://Envelope C6
                    pageWidth = "114mm";
                    pageHeight = "162mm";
                    break;
                case 32://Envelope C65
                    pageWidth = "114mm";
                    pageHeight = "229mm";
                    break;
                case 35://Double Japanese Post Card
                    pageWidth = "176mm";
                    pageHeight = "125mm";
                    break;
                case 36://Envelope Italy
                    pageWidth = "110mm";
                    pageHeight = "230mm";
                    break;
                case 37://Envelope Monarch
                    pageWidth = "3.875in";
                    pageHeight = "7.5in";
                    break;
                case 38://6 3/4 Envelope
                    pageWidth = "3.625in";
                    pageHeight = "6.5in";
                    break;
                case 39://US Std Fanfold
                    pageWidth = "14.875in";
                    pageHeight = "11in";
                    break;
                case 40://German Std Fanfold
                    pageWidth = "8.5in";
                    pageHeight = "12in";
                    break;
                case 41://German Legal Fanfold
                    pageWidth = "8.5in";
                    pageHeight = "13in";
                    break;
                // Custom size (256) and unknown codes leave the page size empty.
                case 256:
                    break;
            }

            _targetReport.Report.PageWidth = pageWidth;
            _targetReport.Report.PageHeight = pageHeight;
        }
        #endregion
    }
}
