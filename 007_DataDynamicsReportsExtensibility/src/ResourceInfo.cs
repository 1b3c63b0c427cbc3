namespace DataDynamics.Reports.Extensibility
{
	/// <summary>
	/// Wrapper class encapsulates resourceInfo which describes a resource being referenced in a report.
	/// </summary>
	public struct ResourceInfo
	{
		/// <summary>
		/// A default ResourceInfo has a null Name.
		/// </summary>
		private string _name;

		/// <summary>
		/// Returns the name of the resource being referenced in report.
		/// </summary>
		public string Name
		{
			get
			{
				return _name;
			}
		}

		/// <summary>
		/// Constructor for ResourceInfo class.
		/// </summary>
		/// <param name="name">the name of the resource being referenced in report.</param>
		public ResourceInfo ( string name )
		{
			_name = name;
		}
	}
}
