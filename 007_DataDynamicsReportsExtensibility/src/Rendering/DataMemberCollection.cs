using System.Collections;

namespace DataDynamics.Reports.Extensibility.Rendering
{
	/// <summary>
	/// Members of the grouping
	/// </summary>
	public abstract class DataMemberCollection : IEnumerable
	{
		/// <summary>
		/// The number of members in the grouping
		/// </summary>
		public abstract int Count
		{
			get;
		}

		/// <summary>
		/// Return the data member at the specified index
		/// </summary>
		public abstract DataMember this[int index]
		{
			get;
		}
		#region IEnumerable Members

		/// <summary>
		/// Returns data member enumerator
		/// </summary>
		/// <returns><see cref="IEnumerator"/></returns>
		public abstract IEnumerator GetEnumerator ();
		#endregion
	}
}
