/*
 * Tests the sample gallery's parts in the test process: the loader that builds a tree from the
 * embedded sample list, the setup settings that locate sample files, the commands that bind
 * toolstrip items to designer actions, and the main form that joins them. Tests read private
 * fields through reflection to reach controls and cached settings. The setup test writes a
 * settings file under the user's application data folder. It clears the static cache around each
 * lookup, because the settings are read once. The class sits in the "Windows Forms" collection, so
 * xUnit runs it one test at a time with the other classes of that collection.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DataDynamics.Reports;
using DataDynamics.Reports.Design.User;
using DataDynamics.Reports.SampleGallery;
using DataDynamics.Reports.SampleGallery.Commands;
using DataDynamics.Reports.SampleGallery.Windows.Forms;
using DataDynamics.Reports.SampleGallery.Xml;
using Xunit;

namespace ReportTools.Tests
{
	[Collection("Windows Forms")]
	public class SampleGalleryTests
	{
		private static string ShippedSamplesXml()
		{
			// The resource name is scoped by the namespace of TreeViewLoader, so the list must be
			// embedded in the loader's assembly under that namespace.
			using (Stream stream = typeof(TreeViewLoader).Assembly.GetManifestResourceStream(typeof(TreeViewLoader), "Samples.xml"))
			using (StreamReader reader = new StreamReader(stream))
				return reader.ReadToEnd();
		}

		private static string[] Texts(TreeNodeCollection nodes)
		{
			return nodes.Cast<TreeNode>().Select(node => node.Text).ToArray();
		}

		[Fact]
		public void TreeHoldsFeaturesByCategoryAndAllSamples()
		{
			TreeView tree = new TreeView();

			// The loader fills the given view itself; the assertions below walk its nesting of
			// category, feature and sample nodes.
			new TreeViewLoader().GetTreeNodeList(ShippedSamplesXml(), tree);

			Assert.Equal(new[] { "Features", "All Samples" }, Texts(tree.Nodes));
			TreeNodeCollection categories = tree.Nodes[0].Nodes;
			// Categories come in their order; a feature no sample shows is left out.
			Assert.Equal(new[] { "Layout", "Data regions", "Programming" }, Texts(categories));
			Assert.Equal(new[] { "Banded list" }, Texts(categories[1].Nodes));
			Assert.Equal(new[] { "Movie Catalog", "Country Facts" }, Texts(categories[1].Nodes[0].Nodes));
			// Sample nodes under a feature are SampleFeatureTreeNode and carry a description of
			// how that sample shows the feature, while nodes under All Samples carry the sample
			// object.
			SampleFeatureTreeNode feature = (SampleFeatureTreeNode)categories[1].Nodes[0].Nodes[0];
			Assert.Equal("Each genre is a group of the banded list, with its movies in the detail band.", feature.Description);
			Assert.Equal(new[] { "Movie Catalog", "Country Facts", "Building a Report in Code" }, Texts(tree.Nodes[1].Nodes));
			// The third sample is a code sample rather than a report, and the node keeps its
			// concrete type.
			Assert.IsType<CodeSample>(((SampleTreeNode)tree.Nodes[1].Nodes[2]).Sample);
		}

		/// <summary>The setup information is read once; this makes the next lookup read it again.</summary>
		private static void ForgetSetupInformation()
		{
			// Setting each private static field to null makes the next property read load the file
			// again; a renamed field makes GetField return null and this line throw.
			foreach (string name in new[] { "sampleXmlFileName", "samplesDir", "installDir" })
				typeof(SetupSettings).GetField(name, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);
		}

		[Fact]
		public void SampleFilesAreFoundThroughTheSetupInformation()
		{
			string samples = Run.TempFolder();
			// The settings file sits in a folder named after the report library's assembly
			// version, so its path follows the version loaded in this run.
			string infoFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Data Dynamics",
				typeof(ReportDefinition).Assembly.GetName().Version.ToString());
			Directory.CreateDirectory(infoFolder);
			string info = Path.Combine(infoFolder, "SamplesInstallInfo.xml");
			// Deleting the file and clearing the cache makes the empty-result check below
			// independent of earlier runs.
			File.Delete(info);
			ForgetSetupInformation();
			// Without the setup information file the lookups yield empty.
			Assert.Equal("", SetupSettings.SamplesDirectory);
			// Cleared again so the lookups after the file is written read it instead of reusing
			// what the previous lookup stored.
			ForgetSetupInformation();
			File.WriteAllText(info, "<SamplesInstallInfo><InstallDir>/opt/reports</InstallDir><SamplesDir>" + samples + "</SamplesDir></SamplesInstallInfo>");
			ReportSample report = new ReportSample();
			report.Filename = "MovieCatalog.rdlx";
			report.Database = ReportDatabase.Reels;
			CodeSample code = new CodeSample();
			code.Filename = "ReportFromCode.sln";
			code.Database = ReportDatabase.API;
			try
			{
				// Each sample is found in a subfolder named by its database value under
				// SamplesDir; for example, Reels gives samples/Reels/MovieCatalog.rdlx.
				Assert.Equal(Path.Combine(samples, "Reels", "MovieCatalog.rdlx"), SampleLocator.GetReport(report).FullName);
				Assert.Equal(Path.Combine(samples, "API", "ReportFromCode.sln"), SampleLocator.GetCodeSample(code).FullName);
				Assert.Equal("/opt/reports", SetupSettings.InstallDirectory);
				report.Database = ReportDatabase.None;
				// A sample whose database is None has no subfolder, and GetReport refuses it with
				// ArgumentException.
				Assert.Throws<ArgumentException>(() => SampleLocator.GetReport(report));
			}
			finally
			{
				// Removed even when an assertion fails, because the file is in the user's real
				// application data folder and would change later runs.
				File.Delete(info);
			}
		}

		private static string LastAction(UserDesignerControl designer)
		{
			// The designer shows the last action it ran as the text of its child control named
			// status.
			return designer.Controls["status"].Text;
		}

		[Fact]
		public void CommandsRunTheirDesignerActionFromTheirItems()
		{
			UserDesignerControl designer = new UserDesignerControl();
			ToolStripButton bold = new ToolStripButton();
			// AddToolStripItem wires the item so that a click runs the command's designer action.
			new SimpleCommand(designer, designer.Actions.Bold).AddToolStripItem(bold);
			ToolStripComboBox style = new ToolStripComboBox();
			ToolStripComboBox width = new ToolStripComboBox();
			ToolStripComboBox color = new ToolStripComboBox();
			style.Text = "Solid";
			width.Text = "2 pt";
			color.Text = "Red";
			ToolStripMenuItem topBorder = new ToolStripMenuItem();
			// The border command passes the texts of the three combo boxes along with the action,
			// which shows up as "TopBorder Solid, 2 pt, Red".
			new BorderCommand(designer, designer.Actions.TopBorder, style, width, color).AddToolStripItem(topBorder);

			bold.PerformClick();
			Assert.Equal("Action: Bold", LastAction(designer));

			topBorder.PerformClick();
			Assert.Equal("Action: TopBorder Solid, 2 pt, Red", LastAction(designer));
		}

		[Fact]
		public void MainFormOpensWithTheTreeAndItsMenusReachTheDesigner()
		{
			using (MainForm form = new MainForm())
			{
				form.Show();
				// Handles pending window messages so the form has finished showing before its
				// fields are read.
				Application.DoEvents();
				Func<string, object> field = name => typeof(MainForm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(form);

				Assert.Equal(new[] { "Features", "All Samples" }, Texts(((TreeView)field("sampleTree")).Nodes));
				((ToolStripMenuItem)field("alignMiddles")).PerformClick();
				// The menu item named alignMiddles reaches the designer as AlignHorizontalCenters.
				Assert.Equal("Action: AlignHorizontalCenters", LastAction((UserDesignerControl)field("designer")));
			}
		}
	}
}
