using System;
using System.Collections;
using System.Collections.Generic;
using DataDynamics.Reports.Extensibility.Rendering.Components;

namespace DataDynamics.Reports.Extensibility.Layout
{
	/// <summary>
	/// The layout tree comprises of layout manager instances which are associated with report item instances in the
	/// report model. The layout hierarchy constitutes containment of various layout managers such as block or inline area.
	/// Layout trees contain LayoutPages or are embedded in LayoutPages
	/// </summary>
	public interface ILayoutTree : IDisposable
	{
		IReport MasterReport { get;}

		/// <summary>
		/// Gives the page at the given index, covering PageCount pages.
		/// </summary>
		ILayoutPage this [ int index ] { get; }

		IEnumerable Pages { get;}

		int PageCount { get;}

		IMetadataDictionary MetadataDictionary 
		{ 
			get; 
			set; 
		}

		/// <summary>
		/// Defines a synchronization object.  This object can be used to make multi-threading thread safe.
		/// </summary>
		object SyncRoot { get; }
	}
}
