/*
 * Gives read-only, indexed access to matrix members, with Count bounding the valid indexes.
 */
namespace DataDynamics.Reports.Extensibility.Rendering.Components.Matrix
{
	public interface IMatrixMemberCollection
	{
		DataDynamics.Reports.Extensibility.Rendering.Components.Matrix.IMatrixMember this[int index]
		{
			get;
		}

		int Count
		{
			get;
		}
	}
}
