using DataDynamics.Reports.Extensibility.Definition.Components;

namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	/// <summary>
	/// IBody
	/// </summary>
	public interface IBody : IReportItemContainer
	{
		/// <summary>
		/// The report that contains this body.
		/// </summary>
		IReport ParentReport { get; }
		
		/// <summary>
		/// IBody Height
		/// </summary>
		Length Height { get; }
		
		/// <summary>
		/// IBody columns count
		/// </summary>
		int Columns { get; }
		
		/// <summary>
		/// IBody Column Spacing
		/// </summary>
		Length ColumnSpacing { get; }
		
		/// <summary>
		/// IBody Style
		/// </summary>
        IStyle Style { get; }
	}
}
