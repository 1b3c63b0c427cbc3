// Stand-in for the report engine: the style of a report item.
using DataDynamics.Reports.Expressions;

namespace DataDynamics.Reports.ReportObjectModel
{
	public class Style
	{
		public Style()
		{
			BorderColor = new BorderSides();
			BorderStyle = new BorderSides();
			BorderWidth = new BorderSides();
		}

		public ExpressionInfo Color { get; set; }
		public ExpressionInfo BackgroundColor { get; set; }
		public ExpressionInfo TextAlign { get; set; }
		public ExpressionInfo VerticalAlign { get; set; }
		public ExpressionInfo Format { get; set; }
		public ExpressionInfo FontFamily { get; set; }
		public ExpressionInfo FontSize { get; set; }
		public ExpressionInfo FontStyle { get; set; }
		public ExpressionInfo FontWeight { get; set; }
		public ExpressionInfo TextDecoration { get; set; }
		public BorderSides BorderColor { get; private set; }
		public BorderSides BorderStyle { get; private set; }
		public BorderSides BorderWidth { get; private set; }
	}

	/// <summary>
	/// One border property: its value for all sides, and per side where a side differs.
	/// </summary>
	public class BorderSides
	{
		public ExpressionInfo Default { get; set; }
		public ExpressionInfo Top { get; set; }
		public ExpressionInfo Bottom { get; set; }
		public ExpressionInfo Left { get; set; }
		public ExpressionInfo Right { get; set; }
	}
}
