/*
 * Supplies menu and toolbar images. The static constructor cuts them once from a single resource
 * strip of square icons. Each named property returns the icon at a fixed position in that strip,
 * and TransparentColor exposes a fixed color value.
 */
using System.Drawing;

namespace DataDynamics.Reports.SampleGallery.Windows.Forms
{
	public static class StandardMenuIcons
	{
		/// <summary>
		/// The runtime runs this before any member is first used, so images is filled before any
		/// property reads it.
		/// </summary>
		static StandardMenuIcons()
		{
			images = Slice(DataDynamics.Reports.SampleGallery.Properties.Resources.StandardMenuIcons);
		}

		/// <summary>
		/// Cuts a strip into its square icons, left to right.
		/// </summary>
		internal static Image[] Slice(Bitmap bitmap)
		{
		    // The icon count is width divided by height, with any remainder dropped. A 160×16
		    // strip gives 10 icons, and leftover columns narrower than one icon are ignored.
		    int count = bitmap.Width / bitmap.Height;
			Image[] icons = new Image[count];
			// Each cut is a height-by-height square starting at the left edge. After every clone
			// it moves right by one icon width.
			Rectangle r = new Rectangle(0, 0, bitmap.Height, bitmap.Height);
			for(int i = 0; i < count; ++i)
			{
                // Clone copies the region into a new bitmap with the strip's pixel format.
                icons[i] = bitmap.Clone(r, bitmap.PixelFormat);
			    r.X += bitmap.Height;
			}
			return icons;
		}

		/// <summary>
		/// Every property indexes this array directly. The highest index used is 49, so the strip
		/// must be at least 50 icons wide, or that getter throws IndexOutOfRangeException.
		/// </summary>
		private static Image[] images;
		private static Color transparent = Color.FromArgb(0, 254, 0);

		public static Color TransparentColor
		{
			get { return transparent; }
		}

		/// <summary>
		/// Position 0 is the leftmost icon in the strip, and each later index is one icon further
		/// right.
		/// </summary>
		public static Image New
		{
			get { return images[0]; }
		}

		public static Image Open
		{
			get { return images[1]; }
		}

		public static Image Save
		{
			get { return images[2]; }
		}

		public static Image SaveAs
		{
			get { return images[3]; }
		}

		public static Image Exit
		{
			get { return images[4]; }
		}

		public static Image Undo
		{
			get { return images[5]; }
		}

		public static Image Redo
		{
			get { return images[6]; }
		}

		public static Image Cut
		{
			get { return images[7]; }
		}

		public static Image Copy
		{
			get { return images[8]; }
		}

		public static Image Paste
		{
			get { return images[9]; }
		}

		public static Image Delete
		{
			get { return images[10]; }
		}

		public static Image SelectAll
		{
			get { return images[11]; }
		}

		public static Image Properties
		{
			get { return images[12]; }
		}

		public static Image ToolboxIcon
		{
			get { return images[13]; }
		}

		public static Image AlignLefts
		{
			get { return images[14]; }
		}

		public static Image AlignCenters
		{
			get { return images[15]; }
		}

		public static Image AlignRights
		{
			get { return images[16]; }
		}

		public static Image AlignTops
		{
			get { return images[17]; }
		}

		public static Image AlignMiddles
		{
			get { return images[18]; }
		}

		public static Image AlignBottoms
		{
			get { return images[19]; }
		}

		public static Image AlignToGrid
		{
			get { return images[20]; }
		}

		public static Image CenterHorizontally
		{
			get { return images[21]; }
		}

		public static Image CenterVertically
		{
			get { return images[22]; }
		}

		public static Image SizeToControl
		{
			get { return images[23]; }
		}

		public static Image SizeToControlHeight
		{
			get { return images[24]; }
		}

		public static Image SizeToControlWidth
		{
			get { return images[25]; }
		}

		public static Image SizeToGrid
		{
			get { return images[26]; }
		}

		public static Image BringToFront
		{
			get { return images[27]; }
		}

		public static Image SendToBack
		{
			get { return images[28]; }
		}

		public static Image Help
		{
			get { return images[32]; }
		}

		public static Image About
		{
			get { return images[33]; }
		}

		public static Image MakeHorizontalSpaceEqual
		{
			get { return images[42]; }
		}

		public static Image DecreaseHorizontalSpace
		{
			get { return images[43]; }
		}

		public static Image IncreaseHorizontalSpace
		{
			get { return images[44]; }
		}

		public static Image RemoveHorizontalSpace
		{
			get { return images[45]; }
		}

		public static Image MakeVerticalSpaceEqual
		{
			get { return images[46]; }
		}

		public static Image DecreaseVerticalSpace
		{
			get { return images[47]; }
		}

		public static Image IncreaseVerticalSpace
		{
			get { return images[48]; }
		}

		public static Image RemoveVerticalSpace
		{
			get { return images[49]; }
		}
	}
}
