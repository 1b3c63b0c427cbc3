/*
 * Typed list of Sample objects built on CollectionBase. Remove drops the first equal item and does
 * nothing if the item is absent.
 */
using System.Collections;

namespace DataDynamics.Reports.SampleGallery.Xml
{
	internal class SampleCollection : CollectionBase
	{
		/// <summary>
		/// The default constructor.
		/// </summary>
		public SampleCollection()
		{}

		public void Add(Sample value)
		{
			InnerList.Add(value);
		}

		public void Remove(Sample value)
		{
			InnerList.Remove(value);
		}
		
		public Sample this[int index]  
		{
			get  
			{
				return((Sample)(InnerList[index]));
			}
			set  
			{
				InnerList[index] = value;
			}
		}
	}
}
