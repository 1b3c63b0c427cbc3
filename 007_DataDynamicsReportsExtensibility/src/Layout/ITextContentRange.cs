/*
 * Tracks a slice of text box content with a fixed start position and a settable end position. It
 * also holds a settable viewport offset and size for each direction, plus flags for whether the
 * text box is complete and whether more content remains.
 */
namespace DataDynamics.Reports.Extensibility.Layout
{
	/// <summary>
	/// Represents the text content range
	/// </summary>
	public interface ITextContentRange
	{
		bool CompleteTextBox
		{
			get;
		}

		int StartPosition
		{
			get;
		}
		int EndPosition { get; set; }
		float ViewPortHorizontalOffset
		{
			get;
			set;
		}
		
		float ViewPortHorizontalSize
		{
			get;
			set;
		}
		
		float ViewPortVerticalOffset
		{
			get;
			set;
		}
		
		float ViewPortVerticalSize
		{
			get;
			set;
		}

		bool HasMoreContent
        {
			get;
			set;
		}
	}
}
