using System.Collections.Generic;

namespace DataDynamics.Reports.SampleGallery.Xml
{
	/// <summary>
	/// A group of features; categories are shown in ascending Order.
	/// </summary>
	internal class FeatureCategory
	{
		private readonly List<Feature> features = new List<Feature>();

		public string Name { get; set; }
		public int Order { get; set; }

		public List<Feature> Features
		{
			get { return features; }
		}
	}
}
