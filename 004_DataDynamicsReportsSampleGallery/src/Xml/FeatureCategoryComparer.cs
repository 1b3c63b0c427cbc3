/*
 * Orders FeatureCategory objects by ascending Order. The non-generic IComparer entry casts both
 * arguments, so any other type throws InvalidCastException.
 */
using System;
using System.Collections;

namespace DataDynamics.Reports.SampleGallery.Xml
{
	internal class FeatureCategoryComparer : IComparer
	{
		public FeatureCategoryComparer(){}

		public int Compare(FeatureCategory left, FeatureCategory right)
		{
			if (left.Order < right.Order)
				return -1;
			else if (left.Order > right.Order)
				return 1;
			else
				return 0;
		}
		int IComparer.Compare(Object x, Object y)
		{
			return Compare((FeatureCategory)x, (FeatureCategory)y);
		}
	}
}
