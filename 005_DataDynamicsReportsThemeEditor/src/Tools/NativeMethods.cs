using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms.VisualStyles;

namespace DataDynamics.Reports.ThemeEditor.Tools
{
	internal static class NativeMethods
	{
		/// <summary>
		/// The colour of an active window's border.
		/// </summary>
		public static Color ActiveBorderColor
		{
			get { return SystemColors.ActiveBorder; }
		}

		/// <summary>
		/// Draws the image scaled to fit, keeping its proportions, into a white thumbnail of the
		/// given size with a one-pixel border, centred across and placed down by the alignment.
		/// </summary>
		public static Image GetImageThumbnail(Image image, int width, int height, Color borderColor, VerticalAlignment alignment)
		{
			Bitmap thumbnail = new Bitmap(width, height);
			using (Graphics graphics = Graphics.FromImage(thumbnail))
			{
				graphics.Clear(Color.White);
				graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
				float scale = Math.Min(1f, Math.Min((width - 4f) / image.Width, (height - 4f) / image.Height));
				int drawnWidth = Math.Max(1, (int)(image.Width * scale));
				int drawnHeight = Math.Max(1, (int)(image.Height * scale));
				int top = alignment == VerticalAlignment.Top ? 2
					: alignment == VerticalAlignment.Bottom ? height - 2 - drawnHeight
					: (height - drawnHeight) / 2;
				graphics.DrawImage(image, (width - drawnWidth) / 2, top, drawnWidth, drawnHeight);
				using (Pen pen = new Pen(borderColor))
					graphics.DrawRectangle(pen, 0, 0, width - 1, height - 1);
			}
			return thumbnail;
		}
	}
}
