using System;

using DataDynamics.Reports.Extensibility.Definition.Components;

namespace DataDynamics.Reports.Extensibility.Rendering.Components.Matrix
{
	/// <summary>
	/// A row or column heading in a matrix hierarchy.
	/// </summary>
	public interface IMatrixMember : IGroup
	{
		/// <summary>
		/// Gets width of matrix member
		/// </summary>
		Length Width
		{
			get;
		}

		/// <summary>
		/// Gets heigth of matrix member
		/// </summary>
		Length Height
		{
			get;
		}

		DataDynamics.Reports.Extensibility.Rendering.Components.Matrix.IMatrixMember Parent
		{
			get;
		}

		/// <summary>
		/// Get any matrix members on the next level in the hierarchy
		/// </summary>
		DataDynamics.Reports.Extensibility.Rendering.Components.Matrix.IMatrixMemberCollection Children
		{
			get;
		}

		bool IsStatic
		{
			get;
		}

		bool IsTotal
		{
			get;
		}

		/// <summary>
		/// The Index to use in the array MatrixCellCollection
		/// </summary>
		int MemberCellIndex
		{
			get;
		}

		/// <summary>
		/// Get the number of rows this cell spans
		/// </summary>
		int RowSpan
		{
			get;
		}

		/// <summary>
		/// Get the number of columns this cell spans
		/// </summary>		
		int ColumnSpan
		{
			get;
		}

		DataDynamics.Reports.Extensibility.Rendering.Components.IReportItem ReportItem
		{
			get;
		}
	}
}
