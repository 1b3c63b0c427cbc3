namespace DataDynamics.Reports.Extensibility.Layout
{
	/// <summary>
	/// Specifies the supported page infomation.
	/// </summary>
	public sealed class SupportedPageInfo
	{
		/// <summary>
		/// Holds a page size and its four margins; only the width can change after construction,
		/// through SetWidth.
		/// </summary>
		private int width;
		private int height;
		private int topMargin;
		private int leftMargin;
		private int rightMargin;
		private int bottomMargin;

		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		/// <param name="width">The width of the page to support.</param>
		/// <param name="height">The height of the page to support.</param>
		public SupportedPageInfo ( int width, int height ) : this ( width, height, 0, 0, 0, 0 )
		{
		}

		/// <summary>
		/// Constructs an instance of the class.
		/// </summary>
		/// <param name="width">The width of the page to support.</param>
		/// <param name="height">The height of the page to support.</param>
		/// <param name="leftMargin">The page's left margin.</param>
		/// <param name="topMargin">The page's top margin.</param>
		/// <param name="rightMargin">The page's right margin.</param>
		/// <param name="bottomMargin">The page's bottom margin.</param>
		public SupportedPageInfo ( int width, int height, int leftMargin, int topMargin, int rightMargin, int bottomMargin )
		{
			// Fields are assigned directly with no range checks, so zero or negative sizes and
			// margins are kept as given.
			this.height = height;
			this.width = width;
			this.topMargin = topMargin;
			this.leftMargin = leftMargin;
			this.rightMargin = rightMargin;
			this.bottomMargin = bottomMargin;
		}

		/// <summary>
		/// Specifies the width of the page.
		/// </summary>
		public int Width
		{
			get
			{
				return width;
			}
		}

		/// <summary>
		/// The only mutator on this type; height and margins stay fixed for the life of the
		/// instance.
		/// </summary>
		public void SetWidth ( int value )
		{
			width = value;
		}

		/// <summary>
		/// Specifies the height of the page.
		/// </summary>
		public int Height
		{
			get
			{
				return height;
			}
		}

		/// <summary>
		/// Specifies the top margin of the page.
		/// </summary>
		public int TopMargin
		{
			get
			{
				return topMargin;
			}
		}

		/// <summary>
		/// Specifies the left margin of the page.
		/// </summary>
		public int LeftMargin
		{
			get
			{
				return leftMargin;
			}
		}

		/// <summary>
		/// Specifies the right margin of the page.
		/// </summary>
		public int RightMargin
		{
			get
			{
				return rightMargin;
			}
		}

		/// <summary>
		/// Specifies the bottom margin of the page.
		/// </summary>
		public int BottomMargin
		{
			get
			{
				return bottomMargin;
			}
		}
	}
}
