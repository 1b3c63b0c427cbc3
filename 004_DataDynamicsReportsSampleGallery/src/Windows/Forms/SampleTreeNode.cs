/*
 * Tree node for one sample. Populate sets its text to the sample name and uses image index 2, and
 * its description is the sample's own Description.
 */
using DataDynamics.Reports.SampleGallery.Xml;

namespace DataDynamics.Reports.SampleGallery.Windows.Forms
{
	internal class SampleTreeNode : SampleGalleryBaseTreeNode, ISampleProvider, IDescriptionProvider
	{
		private Sample sample;

		public SampleTreeNode(Sample sample)
		{
			this.sample = sample;
		}
		
		public Sample Sample
		{
			get { return sample; }
		}

		public override void Populate()
		{
			base.Text = sample.Name;
			base.ImageIndex = 2;
		}

		public string Description
		{
			get { return sample.Description; }
		}
	}
}
