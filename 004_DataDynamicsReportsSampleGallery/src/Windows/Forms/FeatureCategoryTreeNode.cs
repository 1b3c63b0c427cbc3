using DataDynamics.Reports.SampleGallery.Xml;

namespace DataDynamics.Reports.SampleGallery.Windows.Forms
{
	/// <summary>
	/// Tree node for a feature category: a node per feature that some sample shows, holding a node
	/// per such sample.
	/// </summary>
	internal class FeatureCategoryTreeNode : SampleGalleryBaseTreeNode
	{
		private FeatureCategory category;

		public FeatureCategoryTreeNode(FeatureCategory category)
		{
			this.category = category;
		}

		public override void Populate()
		{
			this.Text = category.Name;
			foreach (Feature feature in category.Features)
			{
				// A feature no sample shows gets no node.
				if (feature.SampleFeatures.Count == 0)
					continue;
				FeatureTreeNode featureNode = new FeatureTreeNode(feature);
				foreach (SampleFeature sampleFeature in feature.SampleFeatures)
				{
					SampleFeatureTreeNode sampleNode = new SampleFeatureTreeNode(sampleFeature);
					sampleNode.Populate();
					featureNode.Nodes.Add(sampleNode);
				}
				this.Nodes.Add(featureNode);
			}
		}

		/// <summary>
		/// Tree node for a feature; its description is the feature's own.
		/// </summary>
		private sealed class FeatureTreeNode : SampleGalleryBaseTreeNode, IDescriptionProvider
		{
			private Feature feature;

			public FeatureTreeNode(Feature feature)
			{
				this.feature = feature;
				this.Text = feature.Name;
			}

			public string Description
			{
				get { return feature.About; }
			}
		}
	}
}
