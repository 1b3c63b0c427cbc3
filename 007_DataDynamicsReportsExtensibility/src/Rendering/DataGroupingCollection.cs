namespace DataDynamics.Reports.Extensibility.Rendering
{
	/// <summary>
	/// A hierarchy grouping of members. 
	/// </summary>
	public abstract class DataGroupingCollection
	{
		/// <summary>
		/// The number of levels in the hierarchy
		/// </summary>
		public abstract int Count
        {
			get;
		}

		/// <summary>
		/// Collection of members at the level specified
		/// </summary>
		public abstract DataMemberCollection this[int index]
		{
			get;
		}
	}
}
