/*
 * Describes one metadata entry: its owning report item, a settable layout area and name, a visual
 * rectangle, untyped contents and a read-only ID.
 */
using DataDynamics.Reports.Extensibility.Drawing;
using DataDynamics.Reports.Extensibility.Layout;


namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	public interface IMetadataDictionaryEntry
	{
		DataDynamics.Reports.Extensibility.Rendering.Components.IReportItem ReportItem
		{
			get;
		}

		ILayoutArea LayoutArea
		{
			get; set;
		}

		RectangleFEx VisualRectangle
		{
			get;
		}

		object Contents
		{
			get;
		}

		string Name
		{
			get;
			set;
		}

		string ID
		{
			get;
		}
	}
}
