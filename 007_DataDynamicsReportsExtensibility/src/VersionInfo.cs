/// <summary>
/// Holds the assembly version string as a compile-time constant.
/// </summary>
static class VersionInfo
{
	public const string Version = "1.6.2247.0";
}
