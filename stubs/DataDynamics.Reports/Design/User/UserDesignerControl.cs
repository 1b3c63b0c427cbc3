// Stand-in for the report engine's report designer control: shows the loaded file and the last action run.
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace DataDynamics.Reports.Design.User
{
	public class UserDesignerControl : UserControl
	{
		public enum TabView
		{
			Designer
		}

		private readonly Label _status = new Label();
		private readonly TextBox _content = new TextBox();

		public UserDesignerControl()
		{
			_status.Dock = DockStyle.Top;
			_status.Height = 40;
			_status.Name = "status";
			_content.Dock = DockStyle.Fill;
			_content.Multiline = true;
			_content.ReadOnly = true;
			_content.ScrollBars = ScrollBars.Both;
			_content.Name = "content";
			Controls.Add(_content);
			Controls.Add(_status);
			Actions = new DesignerActions(this);
		}

		public TabView SelectedView { get; set; }
		public bool ShowToolbar { get; set; }
		public DesignerActions Actions { get; private set; }

		/// <summary>
		/// Shows the file's name and its content; a missing file throws FileNotFoundException.
		/// </summary>
		public void LoadReport(FileInfo file)
		{
			if (!file.Exists)
				throw new FileNotFoundException("The report file was not found.", file.FullName);
			_status.Text = "Report: " + file.FullName;
			_content.Text = File.ReadAllText(file.FullName);
		}

		/// <summary>
		/// Shows which action ran, with the values it was given.
		/// </summary>
		internal void ShowAction(DesignerAction action, object[] values)
		{
			_status.Text = "Action: " + action.Name + (values.Length > 0 ? " " + string.Join(", ", values) : "");
		}
	}

	/// <summary>
	/// The designer's commands, one action each.
	/// </summary>
	public sealed class DesignerActions
	{
		internal DesignerActions(UserDesignerControl designer)
		{
			foreach (PropertyInfo property in GetType().GetProperties())
				property.SetValue(this, new DesignerAction(designer, property.Name), null);
		}

		public DesignerAction FileNew { get; private set; }
		public DesignerAction FileOpen { get; private set; }
		public DesignerAction Save { get; private set; }
		public DesignerAction SaveAs { get; private set; }
		public DesignerAction Exit { get; private set; }
		public DesignerAction Undo { get; private set; }
		public DesignerAction Redo { get; private set; }
		public DesignerAction Cut { get; private set; }
		public DesignerAction Copy { get; private set; }
		public DesignerAction Paste { get; private set; }
		public DesignerAction Delete { get; private set; }
		public DesignerAction SelectAll { get; private set; }
		public DesignerAction Toolbox { get; private set; }
		public DesignerAction DocumentOutline { get; private set; }
		public DesignerAction DataWindow { get; private set; }
		public DesignerAction PropertiesWindow { get; private set; }
		public DesignerAction Bold { get; private set; }
		public DesignerAction Italic { get; private set; }
		public DesignerAction Underline { get; private set; }
		public DesignerAction ForeColor { get; private set; }
		public DesignerAction BackColor { get; private set; }
		public DesignerAction JustifyLeft { get; private set; }
		public DesignerAction JustifyCenter { get; private set; }
		public DesignerAction JustifyRight { get; private set; }
		public DesignerAction FontSize { get; private set; }
		public DesignerAction FontName { get; private set; }
		public DesignerAction OutsideBorder { get; private set; }
		public DesignerAction TopBorder { get; private set; }
		public DesignerAction RightBorder { get; private set; }
		public DesignerAction BottomBorder { get; private set; }
		public DesignerAction LeftBorder { get; private set; }
		public DesignerAction NoBorder { get; private set; }
		public DesignerAction AlignLeft { get; private set; }
		public DesignerAction AlignVerticalCenters { get; private set; }
		public DesignerAction AlignRight { get; private set; }
		public DesignerAction AlignTop { get; private set; }
		public DesignerAction AlignHorizontalCenters { get; private set; }
		public DesignerAction AlignBottom { get; private set; }
		public DesignerAction AlignToGrid { get; private set; }
		public DesignerAction CenterHorizontally { get; private set; }
		public DesignerAction CenterVertically { get; private set; }
		public DesignerAction SizeToControlWidth { get; private set; }
		public DesignerAction SizeToControlHeight { get; private set; }
		public DesignerAction SizeToControl { get; private set; }
		public DesignerAction SizeToGrid { get; private set; }
		public DesignerAction HorizontalSpaceMakeEqual { get; private set; }
		public DesignerAction HorizontalSpaceIncrease { get; private set; }
		public DesignerAction HorizontalSpaceDecrease { get; private set; }
		public DesignerAction HorizontalSpaceConcatenate { get; private set; }
		public DesignerAction VerticalSpaceMakeEqual { get; private set; }
		public DesignerAction VerticalSpaceIncrease { get; private set; }
		public DesignerAction VerticalSpaceDecrease { get; private set; }
		public DesignerAction VerticalSpaceConcatenate { get; private set; }
		public DesignerAction BringToFront { get; private set; }
		public DesignerAction SendToBack { get; private set; }
		public DesignerAction ReportParameters { get; private set; }
		public DesignerAction ReportImages { get; private set; }
		public DesignerAction ReportProperties { get; private set; }
		public DesignerAction PageHeader { get; private set; }
		public DesignerAction PageFooter { get; private set; }
		public DesignerAction ViewLayout { get; private set; }
		public DesignerAction ViewCode { get; private set; }
		public DesignerAction Preview { get; private set; }
		public DesignerAction Help { get; private set; }
		public DesignerAction About { get; private set; }
	}

	/// <summary>
	/// One designer command; running it shows its name, and the values given, on the designer.
	/// </summary>
	public sealed class DesignerAction
	{
		private readonly UserDesignerControl _designer;

		internal DesignerAction(UserDesignerControl designer, string name)
		{
			_designer = designer;
			Name = name;
		}

		public string Name { get; private set; }

		public void Execute(params object[] values)
		{
			_designer.ShowAction(this, values);
		}
	}
}
