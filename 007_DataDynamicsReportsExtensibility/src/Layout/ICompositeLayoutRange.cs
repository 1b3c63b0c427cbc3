namespace DataDynamics.Reports.Extensibility.Layout
{
	/// <summary>
	/// This interface is used to represent the combined contents of multiple pages.
	/// </summary>
	public interface ICompositeLayoutRange
	{
		/// <summary>
		/// The index of first page of sequence of pages that will be merged onto a composite page.
		/// </summary>
		int StartPosition { get; set; }

		/// <summary>
		/// The index of last page of sequence of pages that will be merged onto a composite page.
		/// </summary>
		int EndPosition { get; set; }

		/// <summary>
		/// This is the horizontal offset fromt eh source page where the content of a composite page starts.
		/// </summary>
		float HorizontalOffset { get; set; }

		/// <summary>
		/// This is the vertical offset from the source page where the content of a composite page starts.
		/// </summary>
		float VerticalOffset { get; set; }

		/// <summary>
		/// This property is used by the renderer to memorize the offset in the preview render as the areas that
		/// overlap in horizontally continued pages may keep shrinking while scrolling through contentin that preview
		/// render.
		/// </summary>
		float VerticalShift { get; set; }
	}
}
