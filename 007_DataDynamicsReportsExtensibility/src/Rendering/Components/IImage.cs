/*
 * Describes a rendered image item: its raw value, source kind, MIME type, sizing and alignment,
 * plus a drawable System.Drawing.Image copy.
 */
using System.Drawing;

using DataDynamics.Reports.Extensibility.Definition.Components;

namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	public interface IImage
	{
		object Value
		{
			get;
		}

		ImageSource Source
		{
			get;
		}

		string MimeType
		{
			get;
		}

		ImageSizing Sizing
		{
			get;
		}

		Image GetDrawImageCopy();

		string HorizontalAlignment
		{
			get;
		}

		string VerticalAlignment
		{
			get;
		}
	}
}
