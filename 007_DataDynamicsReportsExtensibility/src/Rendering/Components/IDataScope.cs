using System;

namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	/// <summary>
	/// DataScope accumulates parameters through the data ToggleReceiver.
	/// </summary>
	public interface IDataScope : IServiceProvider
	{
		/// <summary>
		/// The Name is the place to which the report item is bound. All scopes are unique within a report namespace.
		/// </summary>
		string Name{ get;}

		/// <summary>
		/// Resolution of parents in query can use this value to determine a full scope name.
		/// </summary>
		IDataScope[] Parents{ get;}

		/// <summary>
		/// Lookup report items rendered within data scope. Used for parameter resolution in drillthroughs.
		/// </summary>
		IReportItem GetReportItem(string reportItemName);

		/// <summary>
		/// Internal to report processing. Used for toggle of headers. As report data scope used to implement detail header.
		/// Some data 
		/// </summary>
		IToggleReceiver ToggleReceiver
		{
			// Settable, so report processing attaches the receiver after the scope is created.
			get;
			set;
		}
	}
}
