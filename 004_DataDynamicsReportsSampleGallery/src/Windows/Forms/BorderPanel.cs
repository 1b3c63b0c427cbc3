/*
 * Paints a panel's chosen edges after its normal painting. Setting either property invalidates the
 * control, so the next paint shows the change. DrawBorders does the drawing, and BorderSplitter
 * calls it too.
 */
using System.Drawing;
using System.Windows.Forms;

namespace DataDynamics.Reports.SampleGallery.Windows.Forms
{
	/// <summary>
	/// A panel that draws a one-pixel border on the sides named by Borders.
	/// </summary>
	internal class BorderPanel : Panel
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
			DrawBorders(e.Graphics, ClientRectangle, borderColor, borders);
		}

		/// <summary>
		/// Right and Bottom lie one pixel past the drawable area, hence the -1: a 100 by 40 area at
		/// the origin gets its right edge at x 99 and its bottom edge at y 39. Borders is a flag
		/// set, and None draws nothing.
		/// </summary>
		internal static void DrawBorders(Graphics graphics, Rectangle bounds, Color color, AnchorStyles borders)
		{
			using (Pen pen = new Pen(color))
			{
				if ((borders & AnchorStyles.Top) != 0)
					graphics.DrawLine(pen, bounds.Left, bounds.Top, bounds.Right - 1, bounds.Top);
				if ((borders & AnchorStyles.Bottom) != 0)
					graphics.DrawLine(pen, bounds.Left, bounds.Bottom - 1, bounds.Right - 1, bounds.Bottom - 1);
				if ((borders & AnchorStyles.Left) != 0)
					graphics.DrawLine(pen, bounds.Left, bounds.Top, bounds.Left, bounds.Bottom - 1);
				if ((borders & AnchorStyles.Right) != 0)
					graphics.DrawLine(pen, bounds.Right - 1, bounds.Top, bounds.Right - 1, bounds.Bottom - 1);
			}
		}
	}
}
