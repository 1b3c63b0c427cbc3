/*
 * Turns formatted text into markup for a given layout area, either as HTML or as inner XHTML.
 */
namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	public interface IFormattedText
	{
		string GenerateHtml(DataDynamics.Reports.Extensibility.Layout.ILayoutArea formattedTextArea);

		string GenerateInnerXhtml(DataDynamics.Reports.Extensibility.Layout.ILayoutArea formattedTextArea);
	}
}
