using System.Collections.Generic;
using System.IO;
using DataDynamics.Reports.Expressions;
using DataDynamics.Reports.Extensibility.Definition.Components;
using DataDynamics.Reports.Imports.ActiveReports.AssemblyResources;
using DataDynamics.Reports.Imports.ActiveReports.CustomControls;
using DataDynamics.Reports.Imports.ActiveReports.ReadRpx;
using DataDynamics.Reports.ReportObjectModel;

namespace DataDynamics.Reports.Imports.ActiveReports
{
	/// <summary>
	/// Turns an .rpx layout into a report definition: page header and footer, and a banded list
	/// holding the report header and footer, the groups and the detail band.
	/// </summary>
	internal class ReportGeneration
	{
		/// <summary>
		/// Name of the dataset; summaries over the whole report are scoped to it.
		/// </summary>
		private const string DATASET_NAME = "DataSet1";

		private const string DATASOURCE_NAME = "DataSource1";

		/// <summary>
		/// The one data source type carried over, as OLE DB.
		/// </summary>
		private const string OLEDB_DATASOURCE = "OleDBDataSource";

		private readonly IMessageLogger _messageLogger;

		public ReportGeneration(IMessageLogger messageLogger)
		{
			_messageLogger = messageLogger;
		}

		/// <summary>
		/// Reads the .rpx file and builds the report definition, named after the file.
		/// </summary>
		public ReportDefinition ConvertReport(FileInfo rpxFile)
		{
			ArReport arReport = new ArReport(_messageLogger);
			arReport.ReadRpx(rpxFile);

			ReportDefinition targetReport = new ReportDefinition();
			Report report = targetReport.Report;
			report.Name = Path.GetFileNameWithoutExtension(rpxFile.Name);
			report.Width = Length.FromTwips(arReport.PrintWidth);
			CopyDataSource(arReport.DataSource, report);

			BandedList bandedList = new BandedList("BandedList1");
			bandedList.DataSetName = DATASET_NAME;
			bandedList.Width = report.Width;
			ImportBand importBand = new ImportBand(report.EmbeddedImages);
			// Group headers come outer to inner and their footers inner to outer, so each footer
			// closes the innermost group still open.
			Stack<Group> openGroups = new Stack<Group>();

			foreach (Section section in arReport.Sections)
			{
				switch (section.Type)
				{
					case "PageHeader":
						report.PageHeader = ImportHeaderFooter(importBand, section).ConvertToPageHeaderFooter();
						break;
					case "PageFooter":
						report.PageFooter = ImportHeaderFooter(importBand, section).ConvertToPageHeaderFooter();
						break;
					case "ReportHeader":
						bandedList.Header = (HeaderFooterBand)ImportHeaderFooter(importBand, section).Band;
						break;
					case "ReportFooter":
						bandedList.Footer = (HeaderFooterBand)ImportHeaderFooter(importBand, section).Band;
						break;
					case "GroupHeader":
						Group group = new Group(section.Name);
						group.GroupExpression = Helper.ConvertToExpression(section.DataField, section.Name, _messageLogger);
						group.Header = (HeaderFooterBand)ImportHeaderFooter(importBand, section).Band;
						bandedList.Groups.Add(group);
						openGroups.Push(group);
						break;
					case "GroupFooter":
						if (openGroups.Count == 0)
							_messageLogger.LogImportMessage(MessageSeverity.Warning, Resources.GroupMismatch());
						else
							openGroups.Pop().Footer = (HeaderFooterBand)ImportHeaderFooter(importBand, section).Band;
						break;
					case "Detail":
						DetailBandBuilder detailBuilder = new DetailBandBuilder(_messageLogger);
						importBand.Import(detailBuilder, section);
						bandedList.Detail = (DetailBand)detailBuilder.Band;
						break;
					default:
						_messageLogger.LogImportMessage(MessageSeverity.Warning, Resources.SectionTypeNotSupported(section.Type));
						break;
				}
			}
			if (openGroups.Count > 0)
				_messageLogger.LogImportMessage(MessageSeverity.Warning, Resources.GroupMismatch());

			report.Body.ReportItems.Add(bandedList.CustomReportItem);
			report.Body.Height = bandedList.Height;
			return targetReport;
		}

		private HeaderFooterBandBuilder ImportHeaderFooter(ImportBand importBand, Section section)
		{
			HeaderFooterBandBuilder builder = new HeaderFooterBandBuilder(_messageLogger);
			importBand.Import(builder, section);
			return builder;
		}

		/// <summary>
		/// An OLE DB data source becomes the report's data source and its query the data set's;
		/// any other type is reported and left out.
		/// </summary>
		private void CopyDataSource(ReadRpx.DataSource arDataSource, Report report)
		{
			if (arDataSource.Type == null)
				return;
			if (arDataSource.Type != OLEDB_DATASOURCE)
			{
				_messageLogger.LogImportMessage(MessageSeverity.Warning, Resources.DataSourceNotSupported(arDataSource.Type));
				return;
			}

			ReportObjectModel.DataSource dataSource = new ReportObjectModel.DataSource();
			dataSource.Name = DATASOURCE_NAME;
			dataSource.ConnectionProperties.DataProvider = "OLEDB";
			dataSource.ConnectionProperties.ConnectString = ExpressionInfo.FromString(arDataSource.ConnectionString);
			report.DataSources.Add(dataSource);

			DataSet dataSet = new DataSet();
			dataSet.Name = DATASET_NAME;
			dataSet.Query.DataSourceName = DATASOURCE_NAME;
			dataSet.Query.CommandText = ExpressionInfo.FromString(arDataSource.SQL);
			report.DataSets.Add(dataSet);
		}
	}
}
