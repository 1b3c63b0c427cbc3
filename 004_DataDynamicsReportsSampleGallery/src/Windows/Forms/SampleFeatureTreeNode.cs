/*
 * Tree node for a sample feature. Populate shows the linked sample's name with image index 5, and
 * the description comes from the feature's About text rather than from the sample.
 */
using DataDynamics.Reports.SampleGallery.Xml;

namespace DataDynamics.Reports.SampleGallery.Windows.Forms
{
	internal class SampleFeatureTreeNode : SampleGalleryBaseTreeNode, IDescriptionProvider, ISampleProvider
	{
		private SampleFeature sampleFeature;

		public SampleFeatureTreeNode(SampleFeature sampleFeature)
		{
			this.sampleFeature = sampleFeature;
		}

		public Sample Sample
		{
			get { return sampleFeature.Sample; }
		}

		public string Description
		{
			get { return sampleFeature.About; }
		}

		public override void Populate()
		{
			// Reads Sample.Name directly, so a feature whose Sample is null throws here.
			this.Text = this.Sample.Name;
			base.ImageIndex = 5;
		}
	}
}
