/*
 * Typed list of SampleFeature objects built on CollectionBase. The indexer casts each item back on
 * read, and an index outside 0 to Count-1 throws ArgumentOutOfRangeException.
 */
using System.Collections;

namespace DataDynamics.Reports.SampleGallery.Xml
{
	internal class SampleFeatureCollection : CollectionBase
	{
		public SampleFeatureCollection(){}

		public void Add(SampleFeature value)
		{
			InnerList.Add(value);
		}

		public void Remove(SampleFeature value)
		{
			InnerList.Remove(value);
		}
		
		public SampleFeature this[int index]  
		{
			get  
			{
				return((SampleFeature)(InnerList[index]));
			}
			set  
			{
				InnerList[index] = value;
			}
		}
	}
}
