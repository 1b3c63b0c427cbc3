namespace DataDynamics.Reports.SampleGallery.Xml
{
	/// <summary>
	/// A sample of the catalogue: its file, found under its database's folder, and the features it
	/// shows.
	/// </summary>
	internal abstract class Sample
	{
		private readonly SampleFeatureCollection features = new SampleFeatureCollection();

		public string Name { get; set; }
		public string Filename { get; set; }
		public string Description { get; set; }
		public ReportDatabase Database { get; set; }

		public SampleFeatureCollection Features
		{
			get { return features; }
		}
	}
}
