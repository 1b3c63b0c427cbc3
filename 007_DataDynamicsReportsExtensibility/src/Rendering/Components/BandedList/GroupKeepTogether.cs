/*
 * Lists four keep-together modes for banded list groups; None, value 0, is the default.
 */
namespace DataDynamics.Reports.Extensibility.Rendering.Components.BandedList
{
	#region GroupKeepTogether enum
	public enum GroupKeepTogether
	{
		None,
		All,
		FirstDetail,
		LastDetail
	}
	#endregion
}
