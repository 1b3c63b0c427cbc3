namespace DataDynamics.Reports.SampleGallery.Xml
{
	/// <summary>
	/// A product feature, with the samples that show it.
	/// </summary>
	internal class Feature
	{
		private readonly SampleFeatureCollection sampleFeatures = new SampleFeatureCollection();

		public string ID { get; set; }
		public string Name { get; set; }
		public string About { get; set; }

		public SampleFeatureCollection SampleFeatures
		{
			get { return sampleFeatures; }
		}
	}
}
