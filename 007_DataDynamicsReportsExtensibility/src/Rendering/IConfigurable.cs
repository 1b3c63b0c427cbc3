namespace DataDynamics.Reports.Extensibility.Rendering
{
	/// <summary>
	/// IConfigurable
	/// </summary>
	public interface IConfigurable
	{
		/// <summary>
		/// GetSupportedSettings
		/// </summary>
		ISettings GetSupportedSettings ();
	}
}
