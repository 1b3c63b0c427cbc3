namespace DataDynamics.Reports.Extensibility.Layout
{
	/// <summary>
	/// What a target device offers for one feature.
	/// </summary>
	public class DeviceCapabilities
	{
	}
}
