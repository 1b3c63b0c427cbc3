/*
 * Declares a list report item that holds a collection of contents, a message for the no-rows case,
 * and flags for page breaks before and after it.
 */
using System;

namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	public interface IList : DataDynamics.Reports.Extensibility.Rendering.Components.IReportItem, DataDynamics.Reports.Extensibility.Rendering.Components.IRenderComponent, IServiceProvider
	{
		DataDynamics.Reports.Extensibility.Rendering.Components.IListContentCollection Contents
		{
			get;
		}

		string NoRowsMessage
		{
			get;
		}

		bool PageBreakAtStart
		{
			get;
		}

		bool PageBreakAtEnd
		{
			get;
		}
	}
}
