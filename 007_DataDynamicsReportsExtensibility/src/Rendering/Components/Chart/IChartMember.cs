/*
 * Declares chart grouping members as a tree. Each member extends IGroup, links to Parent and
 * Children, and carries static, innermost, toggle, heading-span and sort details. SortOrder gives
 * None the value 0, so None is the default.
 */
namespace DataDynamics.Reports.Extensibility.Rendering.Components.Chart
{
	#region SortOrder enum
	public enum SortOrder
	{
		Ascending = 1,
		Descending = 2,
		None = 0
	}
	#endregion

	public interface IChartMember
		: IGroup
	{
		#region Composite interface

		DataDynamics.Reports.Extensibility.Rendering.Components.Chart.IChartMemberCollection Children
		{
			get;
		}

		bool IsInnerMostMember
		{
			get;
		}

		bool IsStatic
		{
			get;
		}

		int MemberDataPointIndex
		{
			get;
		}

		DataDynamics.Reports.Extensibility.Rendering.Components.Chart.IChartMember Parent
		{
			get;
		}

		/// <summary>
		/// Takes a static heading member and returns the DataElementOutput that applies for it.
		/// </summary>
		DataDynamics.Reports.Extensibility.Rendering.Components.DataElementOutput DataElementOutputForStatic(DataDynamics.Reports.Extensibility.Rendering.Components.Chart.IChartMember staticHeading);

		bool IsToggleChild
		{
			get;
		}

		DataDynamics.Reports.Extensibility.Rendering.Components.ITextBox ToggleParent
		{
			get;
		}

		int MemberHeadingSpan
		{
			get;
		}

		DataDynamics.Reports.Extensibility.Rendering.Components.Chart.SortOrder SortOrder
		{
			get;
		}
		#endregion
	}
}
