namespace DataDynamics.Reports.Extensibility.Layout
{
	public interface ITargetDevice
	{
		/// <summary>
		/// To be implemented by device owner
		/// </summary>
		DeviceCapabilities this [ Features feature ] { get; }
	}
}
