/*
 * Links a Sample to a Feature with its own About text. FeatureID is stored separately from
 * Feature, and nothing here keeps the two in step. SampleFeatureTreeNode reads Sample and About.
 */
namespace DataDynamics.Reports.SampleGallery.Xml
{
	internal class SampleFeature
	{
		/// <summary>
		/// The default constructor.
		/// </summary>
		public SampleFeature()
		{}

		private Sample sample;
		public Sample Sample
		{
			get {return sample;}
			set {sample = value;}
		}

		private string featureID;
		public string FeatureID
		{
			get {return featureID;}
			set {featureID = value;}
		}

		private Feature feature;
		public Feature Feature
		{
			get {return feature;}
			set {feature = value;}
		}

		private string about;
		public string About
		{
			get {return about;}
			set {about= value;}
		}
	}
}
