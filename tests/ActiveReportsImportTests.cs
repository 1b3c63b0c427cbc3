/*
 * Tests the ActiveReports import end to end, by writing an rpx layout and running the converter on
 * it. It also tests the summary, expression, band and rpx-reading classes by calling them
 * directly. A ListLogger collects the import messages so each test can assert the exact warnings.
 * Sizes in the layouts are in twips, 1440 to the inch, which is how the expected inch values below
 * come about.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Xml;
using DataDynamics.Reports.Expressions;
using DataDynamics.Reports.Imports.ActiveReports;
using DataDynamics.Reports.Imports.ActiveReports.CustomControls;
using DataDynamics.Reports.Imports.ActiveReports.ReadRpx;
using DataDynamics.Reports.ReportObjectModel;
using Xunit;

namespace ReportTools.Tests
{
	public class ActiveReportsImportTests
	{
		private sealed class ListLogger : IMessageLogger
		{
			public readonly List<string> Messages = new List<string>();

			public void LogImportMessage(MessageSeverity severity, string message)
			{
				// Severity goes first, so a warning reads "Warning: ..." as the assertions expect.
				Messages.Add(severity + ": " + message);
			}
		}

		/// <summary>A picture control's content: the marker, the format byte (2, PNG), the length and the bytes, in hex.</summary>
		private static string PictureHex()
		{
			MemoryStream png = new MemoryStream();
			using (Bitmap bitmap = new Bitmap(2, 2))
				bitmap.Save(png, ImageFormat.Png);
			byte[] bytes = png.ToArray();
			MemoryStream blob = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(blob);
			// BinaryWriter writes the length as four little-endian bytes, and
			// BitConverter.ToString yields dash-separated hex pairs, hence the Replace below.
			writer.Write((byte)2);
			writer.Write(bytes.Length);
			writer.Write(bytes);
			return "0D0D0004" + BitConverter.ToString(blob.ToArray()).Replace("-", "");
		}

		private static string WriteRpx(string sections)
		{
			string file = Path.Combine(Run.TempFolder(), "Orders.rpx");
			// Every layout gets the same OleDB query, which the end-to-end test expects as the
			// data set's command text. PrintWidth is 9360 twips, 6.5in.
			File.WriteAllText(file, "<ActiveReportsLayout PrintWidth=\"9360\"><Sections>" + sections + "</Sections>" +
				"<DataSources><OleDBDataSource SQL=\"SELECT CustomerID, Amount FROM Orders\" /></DataSources></ActiveReportsLayout>");
			return file;
		}

		[Fact]
		public void ConvertsAnRpxIntoAReportDefinitionBesideIt()
		{
			string rpx = WriteRpx(
				"<Section Type=\"PageHeader\" Name=\"PageHeader1\" Height=\"720\">" +
				"<Control Type=\"AR.Label\" Name=\"lblTitle\" Width=\"4320\" Height=\"360\" Caption=\"Orders\" Style=\"font-weight: bold; color: #FF0000\" />" +
				"<Control Type=\"AR.Image\" Name=\"imgLogo\" Left=\"5760\" Width=\"720\" Height=\"720\">" + PictureHex() + "</Control></Section>" +
				"<Section Type=\"GroupHeader\" Name=\"ghCustomer\" DataField=\"CustomerID\" Height=\"360\" NewPage=\"Before\">" +
				"<Control Type=\"AR.Field\" Name=\"txtCustomer\" DataField=\"CustomerID\" Width=\"2880\" Height=\"360\" /></Section>" +
				"<Section Type=\"Detail\" Name=\"Detail1\" Height=\"540\">" +
				"<Control Type=\"AR.Field\" Name=\"txtAmount\" DataField=\"Amount\" Left=\"1440\" Width=\"1440\" Height=\"270\" />" +
				"<Control Type=\"AR.Shape\" Name=\"shpBox\" Width=\"1440\" Height=\"540\" LineWeight=\"2\" />" +
				"<Control Type=\"AR.Line\" Name=\"lnRule\" X1=\"0\" Y1=\"540\" X2=\"9360\" Y2=\"540\" /></Section>" +
				"<Section Type=\"GroupFooter\" Name=\"gfCustomer\" Height=\"360\" />" +
				"<Section Type=\"PageFooter\" Name=\"PageFooter1\" Height=\"360\">" +
				"<Control Type=\"AR.Field\" Name=\"txtPage\" SummaryType=\"PageCount\" SummaryRunning=\"All\" Width=\"1440\" Height=\"360\" /></Section>");
			string output;

			// Expects exit code 0 and a .rdlx written next to the .rpx with the same base name.
			Assert.Equal(0, Run.Program("DataDynamics.Reports.Imports.ActiveReports.exe", out output, rpx));

			XmlDocument report = new XmlDocument();
			report.Load(Path.ChangeExtension(rpx, ".rdlx"));
			Func<string, string> text = xpath => report.SelectSingleNode(xpath).InnerText;
			Assert.Equal("Orders", text("/Report/Name"));
			Assert.Equal("Orders", text("/Report/PageHeader/ReportItems/TextBox[Name='lblTitle']/Value"));
			Assert.Equal("Bold", text("//TextBox[Name='lblTitle']/Style/FontWeight"));
			Assert.Equal("#FF0000", text("//TextBox[Name='lblTitle']/Style/Color"));
			// Left 5760 twips divided by 1440 gives 4in.
			Assert.Equal("4in", text("/Report/PageHeader/ReportItems/Image[Name='imgLogo']/Left"));
			Assert.Equal("imgLogo", text("/Report/EmbeddedImages/EmbeddedImage/Name"));
			Assert.Equal("image/png", text("/Report/EmbeddedImages/EmbeddedImage/MIMEType"));
			// PageCount with SummaryRunning All gives the page number, while the summary test
			// below expects TotalPages for PageCount with no running value.
			Assert.Equal("=Globals!PageNumber", text("/Report/PageFooter/ReportItems/TextBox/Value"));

			XmlNode list = report.SelectSingleNode("/Report/Body/ReportItems/CustomReportItem");
			Assert.Equal("BandedList1", list["Name"].InnerText);
			// The page header and footer stay outside the list. Its height sums the group header
			// 360, detail 540 and group footer 360 twips, 1260 twips or 0.875in.
			Assert.Equal("0.875in", list["Height"].InnerText);
			XmlNode group = list.SelectSingleNode("CustomData/DataRowGroupings/DataGrouping");
			Assert.Equal("ghCustomer", group.SelectSingleNode("Grouping/Name").InnerText);
			Assert.Equal("=Fields!CustomerID.Value", group.SelectSingleNode("Grouping/GroupExpressions/ExpressionInfo").InnerText);
			Assert.Equal("=Fields!CustomerID.Value", group.SelectSingleNode("ReportItems/TextBox/Value").InnerText);
			XmlNode details = group.SelectSingleNode("DataGroupings/DataGrouping/ReportItems");
			Assert.Equal("=Fields!Amount.Value", details.SelectSingleNode("TextBox[Name='txtAmount']/Value").InnerText);
			// The shape's LineWeight of 2 is expected as a border width of 1.5pt.
			Assert.Equal("1.5pt", details.SelectSingleNode("Rectangle[Name='shpBox']/Style/BorderWidth/Default").InnerText);
			// The line runs from X1 0 to X2 9360 twips, so its width is 6.5in.
			Assert.Equal("6.5in", details.SelectSingleNode("Line[Name='lnRule']/Width").InnerText);
			// The band config lies in a namespace, so local-name() is used. NewPage="Before" on
			// the group header is expected here as PageBreakAtStart.
			Assert.Equal("True", list.SelectSingleNode("InnerXml/*/*/*/*[local-name()='HeaderBand']/*[local-name()='PageBreakAtStart']").InnerText);
			Assert.Equal("SELECT CustomerID, Amount FROM Orders", text("/Report/DataSets/DataSet/Query/CommandText"));
		}

		/// <summary>
		/// Each control gets its own throwaway logger; the warnings the tests check come through
		/// the logger given to the Controls instance.
		/// </summary>
		private static Control Field(string dataField, SummaryType type, SummaryFunc function, SummaryRunning running, string group = "ghCustomer")
		{
			Control field = new Control(new ListLogger());
			field.Name = "txtTotal";
			field.DataField = dataField;
			field.SummaryType = type;
			field.SummaryFunc = function;
			field.SummaryRunning = running;
			field.SummaryGroup = group;
			return field;
		}

		[Fact]
		public void SummaryFieldsBecomeAggregatesOverTheirScope()
		{
			ListLogger logger = new ListLogger();
			Controls controls = new Controls(logger);
			Func<Control, string> value = field => (string)controls.CreateTextboxFromTextBox(field).Value;

			// SubTotal scopes the aggregate to the SummaryGroup and GrandTotal to DataSet1; a
			// running value becomes RunningValue over the same data set.
			Assert.Equal("=Sum(Fields!Amount.Value, \"ghCustomer\")", value(Field("Amount", SummaryType.SubTotal, SummaryFunc.Sum, SummaryRunning.None)));
			Assert.Equal("=Avg(Fields!Amount.Value, \"DataSet1\")", value(Field("Amount", SummaryType.GrandTotal, SummaryFunc.Avg, SummaryRunning.None)));
			Assert.Equal("=RunningValue(Fields!Amount.Value, Count, \"DataSet1\")", value(Field("Amount", SummaryType.GrandTotal, SummaryFunc.Count, SummaryRunning.All)));
			Assert.Equal("=Globals!TotalPages", value(Field("", SummaryType.PageCount, SummaryFunc.None, SummaryRunning.None, null)));
			Assert.Empty(logger.Messages);

			// DSum is not turned into an aggregate: the plain field expression is kept and a
			// single warning is logged.
			Assert.Equal("=Fields!Amount.Value", value(Field("Amount", SummaryType.SubTotal, SummaryFunc.DSum, SummaryRunning.None)));
			Assert.Equal("Warning: Summary 'txtTotal' has no Running and contains more than 4 conditional expressions, Only Running values or simple Summaries (4 conditions or less) are supported.", Assert.Single(logger.Messages));
		}

		[Fact]
		public void DataFieldsBecomeFieldExpressions()
		{
			ListLogger logger = new ListLogger();

			// An empty data field becomes an empty string literal, and a plain name becomes a
			// field reference with no leading equals sign.
			Assert.Equal("\"\"", Helper.ConvertToExpression("", "txtName", logger).Expression);
			Assert.Equal("Fields!Name.Value", Helper.ConvertToExpression("Name", "txtName", logger).Expression);
			Assert.Empty(logger.Messages);
			// A data field that is already an expression is not converted: the result reads as the
			// control name and one message is logged.
			Assert.Equal("txtName", (string)Helper.ConvertToExpression("=Price * Quantity", "txtName", logger));
			Assert.Single(logger.Messages);
			// The expected st_Name drops the leading digit and turns the space into an underscore.
			Assert.Equal("st_Name", Helper.RemoveInvalidNameCharacters("1st Name"));
		}

		[Fact]
		public void UnsupportedControlIsPlacedAsARectangleWithAWarning()
		{
			ListLogger logger = new ListLogger();
			Section section = new Section();
			section.Height = 1440;
			Control barcode = new Control(logger);
			barcode.Type = "AR.Barcode";
			barcode.Name = "bcOrder";
			barcode.Left = 720;
			section.Controls.Add(barcode);
			DetailBandBuilder builder = new DetailBandBuilder(logger);

			// Import places the section's controls into the builder's band and sizes them from
			// twips: Left 720 is 0.5in, section Height 1440 is 1in.
			new ImportBand(new EmbeddedImageCollection()).Import(builder, section);

			ReportItem item = Assert.Single(builder.Band.ReportItems);
			Assert.IsType<DataDynamics.Reports.ReportObjectModel.Rectangle>(item);
			Assert.Equal("bcOrder", item.Name);
			Assert.Equal("0.5in", item.Left.ToString());
			Assert.Equal("1in", builder.Band.Height.ToString());
			Assert.Equal("Warning: The Control on ReportItem 'bcOrder' was not imported.  This Control type is not supported in .NET reports.", Assert.Single(logger.Messages));
		}

		[Fact]
		public void LineRunningBackwardsIsClampedWithAWarning()
		{
			string rpx = WriteRpx("<Section Type=\"Detail\" Name=\"Detail1\" Height=\"540\">" +
				"<Control Type=\"AR.Line\" Name=\"lnBack\" X1=\"1440\" Y1=\"0\" X2=\"720\" Y2=\"0\" /></Section>");
			ListLogger logger = new ListLogger();
			ArReport report = new ArReport(logger);

			report.ReadRpx(new FileInfo(rpx));

			Control line = report.Sections[0].Controls[0];
			// Left stays at X1, 1440, rather than the smaller X2. The width X2 minus X1, 720 -
			// 1440 = -720, is clamped to 0 with the warning below.
			Assert.Equal(1440f, line.Left);
			Assert.Equal(0f, line.Width);
			Assert.Equal("Warning: The value of 'Width' property of control 'lnBack' was changed from -720 to 0 in order to get the valid RDLX file", Assert.Single(logger.Messages));
		}
	}
}
