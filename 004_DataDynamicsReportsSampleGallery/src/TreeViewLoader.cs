/*
 * Parses the gallery XML into report and code samples and sorted feature categories, links each
 * sample's feature references to the matching features, and then adds two top-level nodes to a
 * TreeView. The first node holds one child per category whose node has any children after
 * populating. The second node lists every sample. Linking runs before any tree node is built.
 */
using System;
using System.Windows.Forms;
using System.Xml;

using DataDynamics.Reports.SampleGallery.Windows.Forms;
using DataDynamics.Reports.SampleGallery.Xml;

namespace DataDynamics.Reports.SampleGallery
{
	/// <summary>
	/// Builds the TreeView from the Gallery XML file.
	/// </summary>
	class TreeViewLoader
	{
		public TreeViewLoader()
		{
		}

        /// <summary>
        /// The two nodes are appended to the tree's existing nodes without clearing them. Malformed
        /// XML makes LoadXml throw before anything is added to the tree.
        /// </summary>
        public void GetTreeNodeList(string xml, TreeView tree)
        {
			// The same variable is reused later for the All Samples node once this node has been
			// added.
			TreeNode node = new TreeNode(Properties.Resources.FeaturesNodeText);

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);

            // Load samples into the Sample Collection
            SampleCollection samples = LoadSamples(doc);
            // Load feature categories into the Feature Category Collection
            FeatureCategoryCollection featureCategories = LoadFeatureCategories(doc);

            // Map features to ID
            FeatureIDLookup lookup = CreateFeatureLookup(featureCategories);

            // Populate the Features with Samples
            AddSamplesToFeatures(lookup, samples);

            // Append the categorized feature nodes to the feature node
            BuildFeatureTreeNodes(node, featureCategories);

            // add the feature node to the main tree
            tree.Nodes.Add(node);

            // create the all samples node
            node = new TreeNode(Properties.Resources.AllSamplesNodeText);
            // Build all sample nodes and append to the All Samples node
            BuildSampleTreeNodes(node, samples);
            // add the all samples node to the main tree
            tree.Nodes.Add(node);
        }


        #region Data Loading

        private SampleCollection LoadSamples(XmlDocument doc)
        {
            SampleCollection samples = new SampleCollection();

            // Report samples are added to the shared collection before code samples.
            LoadReportSamples(doc, samples);

            LoadCodeSamples(doc, samples);

            return samples;
        }

        private void LoadReportSamples(XmlDocument doc, SampleCollection samples)
        {
            XmlNodeList list = doc.SelectNodes("/samples/reports/report");

            foreach(XmlNode node in list)
            {
                samples.Add(LoadReportSample(node));
            }
        }

        private ReportSample LoadReportSample(XmlNode node)
        {
            ReportSample sample = new ReportSample();

            LoadSample(sample, node);
            
            return sample;
        }

        private void LoadCodeSamples(XmlDocument doc, SampleCollection samples)
        {
            XmlNodeList list = doc.SelectNodes("/samples/codesamples/codesample");

            foreach(XmlNode node in list)
            {
                samples.Add(LoadCodeSample(node));
            }
        }

        private CodeSample LoadCodeSample(XmlNode node)
        {
            CodeSample sample = new CodeSample();

            LoadSample(sample, node);

            return sample;
        }

        private void LoadSample(Sample sample, XmlNode node)
        {
            // A missing attribute gives a null from the attribute indexer, so reading Value throws
            // a NullReferenceException. The same holds for filename, database and featureid.
            sample.Name = node.Attributes["name"].Value;
            sample.Filename = node.Attributes["filename"].Value;
            sample.Description = LoadDescription(node);
            // Enum.Parse is case-sensitive here. The attribute must name a ReportDatabase member
            // such as "Reels", or be a numeric string. Any other text throws an ArgumentException.
            sample.Database = (ReportDatabase)Enum.Parse(typeof(ReportDatabase), node.Attributes["database"].Value);

            SampleFeature feature;
            // The relative path reads the feature elements inside this sample's own features
            // child.
            foreach (XmlNode featureNode in node.SelectNodes("features/feature"))
            {
                feature = new SampleFeature();
                // The back-reference lets a SampleFeature that is later attached to a Feature
                // reach its sample.
                feature.Sample = sample;
                feature.FeatureID = featureNode.Attributes["featureid"].Value;
                // About stores the element's text content, the sample-specific note for that
                // feature.
                feature.About = featureNode.InnerText;
                sample.Features.Add(feature);
            }
        }

        private string LoadDescription(XmlNode node)
        {
            XmlNode descriptionNode = node.SelectSingleNode("description");
            // A sample without a description element gets an empty string rather than null.
            if (descriptionNode != null)
                return descriptionNode.InnerText;
            else
                return "";
        }

        private FeatureCategoryCollection LoadFeatureCategories(XmlDocument doc)
        {
            FeatureCategoryCollection categories = new FeatureCategoryCollection();

            XmlNodeList list = doc.SelectNodes("/samples/features/category");
            foreach(XmlNode node in list)
            {
                categories.Add(LoadFeatureCategory(node));
            }
            // Sorting happens once, after every category is loaded, so the lookup and the tree
            // building that follow see the sorted order.
            categories.Sort();

            return categories;

        }

        private FeatureCategory LoadFeatureCategory(XmlNode node)
        {
            FeatureCategory category = new FeatureCategory();
            category.Name = node.Attributes["name"].Value;
            // The order is parsed with the invariant culture, so the user's locale does not affect
            // it. A non-integer value throws a FormatException.
            category.Order = int.Parse(node.Attributes["order"].Value, System.Globalization.CultureInfo.InvariantCulture);

            foreach(XmlNode featureNode in node.SelectNodes("feature"))
            {
                category.Features.Add(LoadFeature(featureNode));
            }

            return category;
        }
        
        private Feature LoadFeature(XmlNode node)
        {
            Feature feature = new Feature();
            feature.ID = node.Attributes["id"].Value;
            feature.Name = node.Attributes["name"].Value;
            // InnerText collects all text under the feature element, including text from nested
            // elements.
            feature.About = node.InnerText;

            return feature;
        }
              
        /// <summary>
        /// Create a dictionary for {FeatureID => Feature)
        /// Iterate eacy category and each feature adding a 
        /// dictionary entry for FeatureID to Feature
        /// </summary>
        /// <param name="featureCategories"></param>
        /// <returns></returns>
        private FeatureIDLookup CreateFeatureLookup(FeatureCategoryCollection featureCategories)
        {
            FeatureIDLookup lookup = new FeatureIDLookup();

            foreach (FeatureCategory category in featureCategories)
            {
                foreach (Feature feature in category.Features)
                {
                    // Every feature of every category is keyed by its ID, so a sample can refer to
                    // a feature without naming its category.
                    lookup.Add(feature.ID, feature);
                }
            }

            return lookup;
        }


        /// <summary>
        /// Adds Samples to the Feature's Sample list
        /// </summary>
        /// <param name="lookup">The FeatureID to Feature lookup</param>
        /// <param name="samples">A collection of Samples</param>
        private void AddSamplesToFeatures(FeatureIDLookup lookup, SampleCollection samples)
        {            
            Feature feature;
            foreach (Sample sample in samples)
            {
                foreach (SampleFeature sampleFeature in sample.Features)
                {
                    // An ID found in a sample but not among the categories' features yields null
                    // here. That SampleFeature then stays in the sample with its Feature unset.
                    feature = lookup[sampleFeature.FeatureID];
                    if (feature != null)
                    {
                        // The link goes both ways. The SampleFeature points to its Feature, and
                        // the Feature lists the SampleFeature among its samples.
                        sampleFeature.Feature = feature;
                        feature.SampleFeatures.Add(sampleFeature);
                    }
                }
            }
        }

        private void BuildFeatureTreeNodes(TreeNode root, FeatureCategoryCollection categories)
        {
            FeatureCategoryTreeNode categoryNode;
            foreach (FeatureCategory category in categories)
            {
                categoryNode = new FeatureCategoryTreeNode(category);
                categoryNode.Populate();
                // Categories whose node ends up with no children after Populate are left out of
                // the Features node.
                if(categoryNode.Nodes.Count > 0)
                    root.Nodes.Add(categoryNode);
            }
        }

        private void BuildSampleTreeNodes(TreeNode root, SampleCollection samples)
        {
            SampleTreeNode node;
            foreach(Sample sample in samples)
            {
                // Every sample gets a node, with no filtering, in the collection's enumeration
                // order.
                node = new SampleTreeNode(sample);
                node.Populate();
                root.Nodes.Add(node);
            }
        }

        #endregion
    }
}
