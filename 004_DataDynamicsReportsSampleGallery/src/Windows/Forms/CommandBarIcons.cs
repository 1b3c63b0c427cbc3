/*
 * Serves the gallery's command bar images by fixed position in one strip image, which the static
 * constructor slices once, before the first use of any member. Every property returns the same
 * shared Image object on each call, so disposing one would spoil it for every later caller.
 */
using System.Drawing;

namespace DataDynamics.Reports.SampleGallery.Windows.Forms
{
	/// <summary>
	/// Slices the command bar strip into square icons, each as wide as the strip is tall.
	/// </summary>
	internal static class CommandBarIcons
	{
		private static readonly Image[] images;

		static CommandBarIcons()
		{
			images = StandardMenuIcons.Slice(DataDynamics.Reports.SampleGallery.Properties.Resources.CommandBarIcons);
		}

		public static Color TransparentColor
		{
			get { return StandardMenuIcons.TransparentColor; }
		}

		/// <summary>
		/// Each index is the icon's position in the sliced array, so reordering the strip means
		/// renumbering these properties; thirteen icons, 0 through 12, are used.
		/// </summary>
		public static Image ReportParameters { get { return images[0]; } }
		public static Image EmbeddedImages { get { return images[1]; } }
		public static Image Designer { get { return images[2]; } }
		public static Image Code { get { return images[3]; } }
		public static Image Preview { get { return images[4]; } }
		public static Image PageHeader { get { return images[5]; } }
		public static Image PageFooter { get { return images[6]; } }
		public static Image OutsideBorders { get { return images[7]; } }
		public static Image NoBorders { get { return images[8]; } }
		public static Image LeftBorder { get { return images[9]; } }
		public static Image RightBorder { get { return images[10]; } }
		public static Image TopBorder { get { return images[11]; } }
		public static Image BottomBorder { get { return images[12]; } }
	}
}
