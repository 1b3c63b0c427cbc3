/*
 * Lists smoothing modes; Default is zero and Invalid is minus one.
 */
namespace DataDynamics.Reports.Extensibility.Drawing
{
	public enum SmoothingModeEx
	{
		AntiAlias = 4,
		Default = 0,
		HighQuality = 2,
		HighSpeed = 1,
		Invalid = -1,
		None = 3
	}
}
