using System.Drawing;
using DataDynamics.Reports.Extensibility.Definition.Components;
using DataDynamics.Reports.Extensibility.Layout;

namespace DataDynamics.Reports.Extensibility.Rendering
{
	/// <summary>
	/// Provides resources from a images described in XReport.
	/// </summary>
	public interface IImageLocatorService
	{
		/// <summary>
		/// Returns the image element's image data
		/// </summary>
		/// <param name="area">Layout Area to retrieve image resource from</param>
		/// <param name="useCache">Should the image be cached for subsequent lookups</param>
		/// <returns>Image Stream</returns>
		Image GetImageData ( ILayoutArea area, bool useCache );

		/// <summary>
		/// Returns the image element's image data
		/// </summary>
		/// <param name="image">IImage to retrieve image resource from</param>
		/// <param name="useCache">Should the image be cached for subsequent lookups</param>
		/// <returns>Image Stream</returns>
		Image GetImageData(Components.IImage image, bool useCache);

		/// <summary>
		/// Returns a unique key for the specified image
		/// </summary>
		/// <param name="area">Layout Area to retrieve image key from</param>
		/// <returns>Unique image key</returns>
		string GetImageKey ( ILayoutArea area );

		/// <summary>
		/// Returns a unique key for the specified image
		/// </summary>
		/// <param name="image">Image to retrieve image key from</param>
		/// <returns>Unique image key</returns>
		string GetImageKey(Components.IImage image);

		/// <summary>
		/// Releases the image obtained via one of the GetImageData functions
		/// </summary>
		/// <param name="cachedImage">Image returned from GetImageData</param>
		void ReleaseImageData ( ref Image cachedImage );

		/// <summary>
		/// Returns the Style's image (BackgroundImage) data
		/// </summary>
		/// <param name="style">Style to retrieve backgroundimage resource from</param>
		/// <param name="useCache">Should the image be cached for subsequent lookups</param>
		/// <returns>Image Stream</returns>
        Image GetImageData(Components.IStyle style, bool useCache);

		/// <summary>
		/// Returns a unique key for the specified Style's Background Image
		/// </summary>
		/// <param name="style">Style to retrieve backgroundimage key from</param>
		/// <returns>Unique image key</returns>
		string GetImageKey(Components.IStyle style);
	}
}
