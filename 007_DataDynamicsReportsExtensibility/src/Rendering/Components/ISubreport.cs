/*
 * Describes a subreport item: the inner IReport it holds, flags for no rows and for processing
 * errors, and text boxes for the no-rows and error messages.
 */
using System;

namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	public interface ISubreport : DataDynamics.Reports.Extensibility.Rendering.Components.IReportItem, DataDynamics.Reports.Extensibility.Rendering.Components.IRenderComponent, IServiceProvider
	{
		string NoRowsMessage
		{
			get;
		}

		bool ProcessedWithError
		{
			get;
		}

		DataDynamics.Reports.Extensibility.Rendering.Components.IReport Report
		{
			get;
		}

		bool NoRows
		{
			get;
		}

		DataDynamics.Reports.Extensibility.Rendering.Components.ITextBox NoRowsTextBox
		{
			get;
		}

		DataDynamics.Reports.Extensibility.Rendering.Components.ITextBox ErrorTextBox
		{
			get;
		}
	}
}
