using System.Drawing;
using System.Windows.Forms;

namespace DataDynamics.Reports.SampleGallery.Windows.Forms
{
	/// <summary>
	/// A splitter that draws a one-pixel border on the sides named by Borders.
	/// </summary>
	internal class BorderSplitter : Splitter
	{
		private Color borderColor = SystemColors.ControlDark;
		private AnchorStyles borders = AnchorStyles.None;

		public Color BorderColor
		{
			get { return borderColor; }
			set { borderColor = value; Invalidate(); }
		}

		public AnchorStyles Borders
		{
			get { return borders; }
			set { borders = value; Invalidate(); }
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			BorderPanel.DrawBorders(e.Graphics, ClientRectangle, borderColor, borders);
		}
	}
}
