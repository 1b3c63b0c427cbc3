using System.Collections;
using DataDynamics.Reports.Extensibility.Rendering.Interactivity;

namespace DataDynamics.Reports.Extensibility.Rendering
{
	/// <summary>
	/// Collection holding ImageMapArea(s).
	/// </summary>
	public abstract class ImageMapAreaCollection : CollectionBase
	{
		/// <summary>
		/// Adds an image map area to collection.
		/// </summary>
		public abstract int Add ( IImageMapArea imageMapArea );

		/// <summary>
		/// Indexer for getting and setting image map area at specified index
		/// </summary>
		public abstract IImageMapArea this [ int index ]
		{
			get;
			set;
		}
	}
}
