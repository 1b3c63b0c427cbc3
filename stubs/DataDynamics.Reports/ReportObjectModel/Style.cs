// Stand-in for the report engine: the style of a report item.
using DataDynamics.Reports.Expressions;
using DataDynamics.Reports.Extensibility.Rendering.Components;

namespace DataDynamics.Reports.ReportObjectModel
{
	public class Style
	{
		public Style()
		{
			BorderColor = new BorderSides();
			BorderStyle = new BorderSides();
			BorderWidth = new BorderSides();
			BackgroundImage = new BackgroundImage();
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
		public BackgroundImage BackgroundImage { get; private set; }
		public ExpressionInfo WritingMode { get; set; }
		public ExpressionInfo PaddingTop { get; set; }
		public ExpressionInfo PaddingBottom { get; set; }
		public ExpressionInfo PaddingLeft { get; set; }
		public ExpressionInfo PaddingRight { get; set; }
	}

	public class BackgroundImage
	{
		public ImageSource Source { get; set; }
		public ExpressionInfo Value { get; set; }
		public ExpressionInfo MIMEType { get; set; }
		public ExpressionInfo BackgroundRepeat { get; set; }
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
