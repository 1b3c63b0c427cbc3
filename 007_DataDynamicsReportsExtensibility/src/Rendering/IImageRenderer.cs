using System;
using DataDynamics.Reports.Extensibility.Layout;
using DataDynamics.Reports.Extensibility.Rendering.Components;

namespace DataDynamics.Reports.Extensibility.Rendering
{
	/// <summary>
	/// Reproduces a LayoutArea
	/// </summary>
	public interface IImageRenderer
	{
		/// <summary>
		/// Renders the LayoutArea as a image
		/// </summary>
		/// <returns>Returns the image stream and the MIME Type in a structure.</returns>
		ImageInfo Render ( IReportItem reportItem );

		/// <summary>
		/// Renders the LayoutArea as a image
		/// </summary>
		/// <param name="layoutArea">The layout area of the report item</param>
		/// <returns>Returns the image stream and the MIME Type in a structure.</returns>
		ImageInfo Render ( IReportItem reportItem, ILayoutArea layoutArea );

		/// <summary>
		/// Renders the LayoutArea as a image
		/// </summary>
		/// <returns>Returns the image stream and the MIME Type in a structure.</returns>
		ImageInfo Render ( IReportItem reportItem, string mimeType );

		/// <summary>
		/// Renders the LayoutArea as a image
		/// </summary>
		/// <param name="layoutArea">The layout area of the report item</param>
		/// <returns>Returns the image stream and the MIME Type in a structure.</returns>
		ImageInfo Render ( IReportItem reportItem, ILayoutArea layoutArea, string mimeType );
	}
}
