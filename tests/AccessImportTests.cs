/*
 * Tests the Access import in two ways. First it runs the executable: with no switch or with -? it
 * prints help, and a database that cannot be opened ends in a printed failure. Then it builds a
 * banded list in memory and reads back its CustomReportItem, checking both the grouping tree and
 * the BandedListConfig XML held in InnerXml.
 */
using System.IO;
using System.Xml;
using DataDynamics.Reports.Expressions;
using DataDynamics.Reports.Imports.Access.CustomControls;
using DataDynamics.Reports.ReportObjectModel;
using Xunit;

namespace ReportTools.Tests
{
	public class AccessImportTests
	{
		private const string Exe = "DataDynamics.Reports.Imports.Access.exe";

		[Fact]
		public void NoArgumentOrHelpSwitchPrintsTheHelp()
		{
			string output;
			// With no arguments the program only points to the -database: switch; the -? call
			// below gives the longer help with its example line.
			Run.Program(Exe, out output);
			Assert.Contains("Please use the -database: switch to specify your source Access database.", output);

			Run.Program(Exe, out output, "-?");
			Assert.Contains("Example: datadynamics.Reports.Imports.Access.exe -database:myfile.mdb", output);
		}

		[Fact]
		public void DatabaseThatAccessCannotOpenPrintsTheFailureAndWritesNothing()
		{
			string folder = Run.TempFolder();
			string database = Path.Combine(folder, "Northwind.mdb");
			// The file only has to exist under the path passed with -database:, since the check at
			// the end expects it to be the folder's only file.
			File.WriteAllText(database, "not opened");
			string output;

			Run.Program(Exe, out output, "-database:" + database, "-report:Invoice");

			// Mono has no COM activation, so opening Access fails before any report is read.
			Assert.Contains("Unmanaged activation is not supported", output);
			Assert.Contains("Press enter to continue...", output);
			// Only the database remains in the folder, so the failed run leaves no report file
			// behind.
			Assert.Equal(new[] { database }, Directory.GetFiles(folder));
		}

		private static TextBox Item(string name)
		{
			TextBox textBox = new TextBox();
			textBox.Name = name;
			return textBox;
		}

		/// <summary>
		/// Builds a group keyed and sorted on one field, sharing one ExpressionInfo for both. Its
		/// 0.25in header holds one text box named txt plus the field, e.g. txtCountry for Country.
		/// </summary>
		private static Group Group(string name, string field, SortByDirection direction)
		{
			Group group = new Group(name);
			group.GroupExpression = ExpressionInfo.FromString("=Fields!" + field + ".Value");
			SortBy sortBy = new SortBy();
			sortBy.SortExpression = group.GroupExpression;
			sortBy.Direction = direction;
			group.Sorting.Add(sortBy);
			group.Header.Height = "0.25in";
			group.Header.ReportItems.Add(Item("txt" + field));
			return group;
		}

		[Fact]
		public void BandedListBecomesACustomReportItemWithNestedGroupings()
		{
			BandedList list = new BandedList("BandedList1");
			list.DataSetName = "DataSet1";
			list.Header.Height = "0.5in";
			list.Header.ReportItems.Add(Item("txtTitle"));
			Group country = Group("Group1", "Country", SortByDirection.Ascending);
			country.KeepTogether = true;
			country.PageBreakAtStart = true;
			list.Groups.Add(country);
			list.Groups.Add(new Group("Unused"));
			Group nameless = new Group();
			nameless.Name = "";
			list.Groups.Add(nameless);
			list.Groups.Add(Group("Group2", "City", SortByDirection.Descending));
			list.Detail.Height = "0.2in";
			list.Detail.PageBreakAtEnd = true;
			list.Detail.ReportItems.Add(Item("txtName"));

			CustomReportItem item = list.CustomReportItem;

			Assert.Equal("BandedList", item.Type);
			// 1.2in is the header 0.5in, plus the two kept group headers at 0.25in each, plus the
			// detail 0.2in; the groups without an expression add nothing.
			Assert.Equal("1.2in", item.Height.ToString());
			// Only the list header's item sits directly on the custom item; group and detail items
			// hang off their DataGroupings.
			Assert.Equal("txtTitle", Assert.Single(item.ReportItems).Name);
			Assert.Equal("DataSet1", item.CustomData.DataSetName);
			DataGrouping outer = Assert.Single(item.CustomData.DataRowGroupings);
			Assert.Equal("Group1", outer.Grouping.Name);
			Assert.Equal("=Fields!Country.Value", (string)Assert.Single(outer.Grouping.GroupExpressions));
			Assert.Equal(SortByDirection.Ascending, Assert.Single(outer.Sorting).Direction);
			Assert.Equal("txtCountry", Assert.Single(outer.ReportItems).Name);
			// The groups without an expression, named or not, are passed over.
			DataGrouping inner = Assert.Single(outer.DataGroupings);
			Assert.Equal("Group2", inner.Grouping.Name);
			Assert.Equal(SortByDirection.Descending, Assert.Single(inner.Sorting).Direction);
			// The detail band becomes the innermost DataGrouping, one with no group expressions,
			// below the last real group.
			DataGrouping details = Assert.Single(inner.DataGroupings);
			Assert.Empty(details.Grouping.GroupExpressions);
			Assert.Equal("txtName", Assert.Single(details.ReportItems).Name);

			XmlDocument config = new XmlDocument();
			config.LoadXml(item.InnerXml);
			XmlNamespaceManager ns = new XmlNamespaceManager(config.NameTable);
			// The config elements are in this namespace, so the XPath queries need the b prefix to
			// match them.
			ns.AddNamespace("b", "http://schemas.datadynamics.com/reporting/2005/02/reportdefinition/");
			Assert.Equal("0.5in", config.SelectSingleNode("/b:BandedListConfig/b:HeaderBand/b:Height", ns).InnerText);
			Assert.Equal("txtTitle", config.SelectSingleNode("/b:BandedListConfig/b:HeaderBand/b:ReportItems/b:ReportItemReference/@Name", ns).Value);
			XmlNodeList groups = config.SelectNodes("/b:BandedListConfig/b:Groups/b:Group", ns);
			Assert.Equal(2, groups.Count);
			Assert.Equal("True", groups[0].SelectSingleNode("b:KeepTogether", ns).InnerText);
			Assert.Equal("True", groups[0].SelectSingleNode("b:PageBreakAtStart", ns).InnerText);
			// Group2 never set KeepTogether, and the expected config then has no element for it at
			// all rather than False.
			Assert.Null(groups[1].SelectSingleNode("b:KeepTogether", ns));
			Assert.Equal("True", config.SelectSingleNode("/b:BandedListConfig/b:Details/b:PageBreakAtEnd", ns).InnerText);
			Assert.Equal("txtName", config.SelectSingleNode("/b:BandedListConfig/b:Details/b:ReportItems/b:ReportItemReference/@Name", ns).Value);
		}
	}
}
