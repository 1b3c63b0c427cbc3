using DataDynamics.Reports.Extensibility.Rendering.Components;

namespace DataDynamics.Reports.Extensibility.Layout
{
	/// <summary>
	/// Layout managers are associated with a specific report item to take care of measuring and laying out.
	/// LayoutManager will do the actual measurement and layout of the report item
	/// </summary>
	public interface ILayoutManager
	{
		/// <summary>
		/// Must be called before Capabilities, Measure or Layout are used.
		/// </summary>
		void Initialize ( IReportItem forReportItem, ITargetDevice targetDevice );

		/// <summary>
		/// Returns the capabilities of the report item in the vertical and the horizontal direction
		/// </summary>
		LayoutCapabilities Capabilities
		{
			get;
		}

		/// <summary>
		/// Measures the report item given the available measurements in LayoutContext
		/// </summary>
		/// <param name="context">LayoutContext</param>
		LayoutResult Measure ( LayoutContext context );

		/// <summary>
		/// Layout the report item given the available measurements in LayoutContext
		/// </summary>
		LayoutResult Layout ( LayoutContext context );
	}

	/// <summary>
	/// The following callback is invoked during laying out a report item. This is helpful to memorize some state
	/// during that process that is shared by different layout managers.
	/// </summary>
	public delegate bool LayoutNotificationCallback ( LayoutState state );
}
