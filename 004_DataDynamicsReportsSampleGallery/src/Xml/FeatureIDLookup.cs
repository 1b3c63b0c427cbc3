/*
 * Maps feature ID strings to Feature objects in a Hashtable. Add throws on a duplicate key, the
 * indexer setter overwrites, and a missing key reads as null.
 */
using System.Collections;

namespace DataDynamics.Reports.SampleGallery.Xml
{
	internal class FeatureIDLookup : DictionaryBase
	{
		public FeatureIDLookup()
		{}

		public void Add(string key, Feature value)
		{
			InnerHashtable.Add(key, value);
		}
		public void Remove(string key)
		{
			InnerHashtable.Remove(key);
		}
		
		public Feature this[string key]  
		{
			get  
			{
				return((Feature)InnerHashtable[key]);
			}
			set  
			{
				InnerHashtable[key] = value;
			}
		}
	}
}
