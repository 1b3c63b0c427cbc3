/*
 * Describes a drillthrough target by report name, parameter array and count, and a runtime object.
 */
namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	public interface IDrillthrough
	{
		DrillthroughParameter[] Parameters { get;}
		int NumberOfParameters { get;}
		string ReportName { get;}
		object ReportRuntime { get;}
	}
}
