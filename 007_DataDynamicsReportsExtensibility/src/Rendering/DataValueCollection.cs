namespace DataDynamics.Reports.Extensibility.Rendering
{
	/// <summary>
	/// Collection of datavalue instances.
	/// </summary>
	public abstract class DataValueCollection
	{
		/// <summary>
		/// Count
		/// </summary>
		public abstract int Count
        {
			get;
		}

		/// <summary>
		/// Indexer for getting data value at index sepcified.
		/// </summary>
		public abstract DataValue this[int index]
		{
			get;
		}
	}
}
