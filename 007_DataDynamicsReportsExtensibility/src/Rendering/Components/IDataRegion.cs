/*
 * Describes a report item bound to a named data set, with a no-rows message, flag and text box,
 * plus keep-together and page-break flags.
 */
using System;

namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	public interface IDataRegion : IReportItem, IRenderComponent, IServiceProvider
	{
		string DataSetName { get;}
		
		string NoRowsMessage { get;}
		
		bool NoRows { get;}
		
		bool KeepTogether { get; }
		
		bool PageBreakAtStart { get; }
		
		bool PageBreakAtEnd { get; }
		
		ITextBox NoRowsTextBox { get;}
	}
}
