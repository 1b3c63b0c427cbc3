/*
 * Describes a page header or footer section: its height, style and owning report, and whether it
 * prints on the first and last pages.
 */
using DataDynamics.Reports.Extensibility.Definition.Components;
namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	public interface IPageSection
	{
		bool PrintOnFirstPage
		{
			get;
		}

		DataDynamics.Reports.Extensibility.Definition.Components.Length Height
		{
			get;
		}

		bool PrintOnLastPage
		{
			get;
		}

		IStyle Style
		{
			get;
		}

		IReport Parent
		{
			get;
		}
	}
}
