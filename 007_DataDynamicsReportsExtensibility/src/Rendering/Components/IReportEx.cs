/*
 * Extends IReport with paper orientation; Portrait is 0, so it is the default value.
 */
using System;

namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	#region PaperOrientation enum
	public enum PaperOrientation
	{
		Portrait = 0,
		Landscape
	}
	#endregion

	public interface IReportEx : DataDynamics.Reports.Extensibility.Rendering.Components.IReport, IServiceProvider
	{
		PaperOrientation PaperOrientation
		{
			get;
		}
	}
}
