using System;
using DataDynamics.Reports.Extensibility.Rendering.Components;
using DataDynamics.Reports.Extensibility.Rendering;

namespace DataDynamics.Reports.Extensibility.Layout
{
	/// <summary>
	/// LayoutEngine is the class responsible for building up the layout tree.LayoutPages Logic.These 
	/// layoutAreas constitute interesting attribute such as hit testing related information, interactivity                              and so forth.
	/// </summary>
	public interface ILayoutEngine : IDisposable
	{
		/// <summary>
		/// The following method is called by the device, typically in OnStartPage method in a print/preview scenario.
		/// IR would initialize a object called document map that is filled by layout area instances as the layout 
		/// tree is being built up.Device associated with the targetdevice instance could tweak the IR's layout generation 
		/// process to produce results accordingly.
		/// </summary>
		ILayoutTree BuildLayout ( IReport report, ITargetDevice targetDevice );

		/// <summary>
		/// The following version of buildLayout method accepts a composite range indicating the start position and end 
		/// position of a set of pages; this information is helpful in case of generating large reports through the feature 
		/// referred as "bufferedpaging".
		/// </summary>
		ILayoutTree BuildLayout ( LayoutInfo layoutInfo );
	}
}
