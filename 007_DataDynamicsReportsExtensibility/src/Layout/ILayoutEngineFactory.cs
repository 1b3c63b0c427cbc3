namespace DataDynamics.Reports.Extensibility.Layout
{
	/// <summary>
	/// Use this interface to initialize different layout engines through  extensions otherwise information about an 
	/// extension such as layout engine is gathered at static time.
	/// </summary>
	public interface ILayoutEngineFactory
	{
		/// <summary>
		/// Get the layout engine instance
		/// </summary>
		ILayoutEngine GetLayoutEngine ();
	}
}
