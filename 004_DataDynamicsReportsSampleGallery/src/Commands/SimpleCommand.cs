using System.Windows.Forms;
using DataDynamics.Reports.Design.User;

namespace DataDynamics.Reports.SampleGallery.Commands
{
	/// <summary>
	/// Binds menu and toolbar items to a designer action: clicking an item runs the action.
	/// </summary>
	internal class SimpleCommand
	{
		private readonly DesignerAction action;

		public SimpleCommand(UserDesignerControl designer, DesignerAction action)
		{
			this.action = action;
		}

		public virtual void AddToolStripItem(ToolStripItem item)
		{
			item.Click += delegate { Execute(); };
		}

		protected virtual void Execute()
		{
			action.Execute();
		}

		protected DesignerAction Action
		{
			get { return action; }
		}
	}

	/// <summary>
	/// Runs its action with the chosen text each time a combo box's selection changes.
	/// </summary>
	internal class SimpleComboBoxCommand : SimpleCommand
	{
		public SimpleComboBoxCommand(UserDesignerControl designer, DesignerAction action)
			: base(designer, action)
		{
		}

		public override void AddToolStripItem(ToolStripItem item)
		{
			ToolStripComboBox comboBox = (ToolStripComboBox)item;
			comboBox.SelectedIndexChanged += delegate { Action.Execute(comboBox.Text); };
		}
	}

	/// <summary>
	/// Runs its border action with the style, width and color chosen in the format toolbar.
	/// </summary>
	internal class BorderCommand : SimpleCommand
	{
		private readonly ToolStripComboBox style;
		private readonly ToolStripComboBox width;
		private readonly ToolStripComboBox color;

		public BorderCommand(UserDesignerControl designer, DesignerAction action, ToolStripComboBox style, ToolStripComboBox width, ToolStripComboBox color)
			: base(designer, action)
		{
			this.style = style;
			this.width = width;
			this.color = color;
		}

		protected override void Execute()
		{
			Action.Execute(style.Text, width.Text, color.Text);
		}
	}
}
