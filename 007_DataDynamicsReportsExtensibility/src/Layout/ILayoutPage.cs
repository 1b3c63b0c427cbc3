using System;
using DataDynamics.Reports.Extensibility.Rendering.Interactivity;
using DataDynamics.Reports.Extensibility.Drawing;

namespace DataDynamics.Reports.Extensibility.Layout
{
	/// <summary>
	/// LayoutTree contains an array of LayoutPages. LayoutPages are treated by layoutEngine as the container area
	/// where all the childAreas get added or measured or have hittest performed, pagebreak occured or rendered when
	/// needed.These layoutAreas constitute interesting attribute such as hit testing related information, 
	/// interactivity and so forth.ILayoutPage represents a page in print/preview/export layout that can be rendered
	/// by the device.It also represents the total document space and free document space.
	/// </summary>
	public interface ILayoutPage
	{
		/// <summary>
		/// Returns the flag which indicates whether the page is dirty i.e.yet to be laid out.
		/// </summary>
		bool IsDirty { get; set; }

		/// <summary>
		/// Returns the page number of the page.
		/// </summary>
		int PageNumber { get;}

		/// <summary>
		/// Together with Header and Footer, these are the three page sections.
		/// </summary>
		ILayoutArea BodyArea { get;}

		float Width { get;}

		float Height { get;}

		/// <summary>
		/// MaxWidth and MaxHeight bound Width and Height.
		/// </summary>
		float MaxWidth { get; }
		
		float MaxHeight { get; }

		ILayoutArea Header { get;}

		ILayoutArea Footer { get;}

		/// <summary>
		/// Returns hit test information
		/// </summary>
		HitTestInfo HitTest ( PointFEx point );

		bool IsHorizontal { get; set; }
        
		/// <summary>
		/// The returned object ends the context when disposed; LeaveRenderingContext ends it
		/// explicitly.
		/// </summary>
		IDisposable EnterRenderingContext();

		void LeaveRenderingContext();
	}
}
