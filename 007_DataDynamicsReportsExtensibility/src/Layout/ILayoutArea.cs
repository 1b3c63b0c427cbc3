using System.Collections;
using System.Collections.Generic;
using DataDynamics.Reports.Extensibility.Rendering;
using DataDynamics.Reports.Extensibility.Rendering.Components;
using DataDynamics.Reports.Extensibility.Rendering.Interactivity;
using DataDynamics.Reports.Extensibility.Drawing;

namespace DataDynamics.Reports.Extensibility.Layout
{
	/// <summary>
	/// This interface represents the basic interface for all the layout areas such as table areas, composite areas,             container areas, block areas, and inline areas.
	/// </summary>
	public interface ILayoutArea : IMeasurements
	{
		/// <summary>
		/// Indirectly specifies the content range of the report item that is currently being rendered.
		/// </summary>
		ContentRange ContentRange { get;}

		/// <summary>
		/// Sets or gets the value that indicates whether the report item is being rendered first always in horizontal direction.
		/// </summary>
		bool IsFirstHorizontally	{get;}

		/// <summary>
		/// Sets or gets the value that indicates whether the report item is being rendered last always in horizontal direction.
		/// </summary>
		bool IsLastHorizontally		{get;}

		/// <summary>
		/// Sets or gets the value that indicates whether the report item is being rendered first always in vertical direction.
		/// </summary>
		bool IsFirstVertically		{get;}

		/// <summary>
		/// Sets or gets the value that indicates whether the report item is being rendered last always in vertical direction.
		/// </summary>
		bool IsLastVertically		{get;}

		/// <summary>
		/// Sets or gets the MetadataDictionary that is helpful in doing fixup after the report is rendered and laieducit.
		/// </summary>
        IMetadataDictionary MetadataDictionary { get;}

		/// <summary>
		/// Provide you an instance of all the children of a layoutarea
		/// </summary>
		IEnumerable Children { get;}

		/// <summary>
		/// Provides a page instance to which this layoutarea belongs.
		/// </summary>
		ILayoutPage Page { get; }

		/// <summary>
		/// Provides a parent layout area instance.
		/// </summary>
		ILayoutArea Parent { get;}

		/// <summary>
		/// Provides a unique name of a layout area that represents a report item in a report such as textbox name in a report.
		/// </summary>
		string Name { get;}

		/// <summary>
		/// The same children as Children, but with indexed access.
		/// </summary>
		ILayoutAreaCollection ChildrenList { get;}

		/// <summary>
		/// Looks up a child area by its id string.
		/// </summary>
		ILayoutArea this[string id] { get;}

		/// <summary>
		/// Looks up a child area by its position.
		/// </summary>
		ILayoutArea this[int index] { get;}

		/// <summary>
		/// This property is used by the device to get the view of report item it is rendering during 
		/// layout pagination.Not all the processors use this method currently but in future the idea is to use this method 
		/// from within the device.
		/// </summary>
		IReportItem ReportItem { get; }

		/// <summary>
		/// Maps each clickable region to the action it triggers.
		/// </summary>
		IDictionary<IImageMapArea, IAction> InteractivityAreas { get; }

		/// <summary>
		/// Returns hit test information
		/// </summary>
		HitTestInfo HitTest ( PointFEx point );
	}
}
