/*
 * Typed list of FeatureCategory items built on CollectionBase. Sort reorders the items in place by
 * ascending Order, using FeatureCategoryComparer.
 */
using System;
using System.Collections;

namespace DataDynamics.Reports.SampleGallery.Xml
{
	internal class FeatureCategoryCollection : CollectionBase
	{
		public FeatureCategoryCollection(){}


		public void Add(FeatureCategory featureCategory)
		{
			InnerList.Add(featureCategory);
		}

		public void Remove(FeatureCategory featureCategory)
		{
			InnerList.Remove(featureCategory);
		}

		public void Sort()
		{
			FeatureCategoryComparer comparer = new FeatureCategoryComparer();
			// ArrayList.Sort is not stable, so categories with equal Order can end up in any
			// relative order.
			InnerList.Sort(comparer);
		}
		
		public FeatureCategory this[int index]  
		{
			get  
			{
				return ((FeatureCategory)InnerList[index]);
			}
			set  
			{
				InnerList[index] = value;
			}
		}
	}
}
