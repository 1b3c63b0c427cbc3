/*
 * Describes one group of a banded list: its header and footer bands, nested subgroups and detail
 * bands, settable page breaks, hidden flag and keep-together mode, and its data element naming and
 * output settings.
 */
using DataDynamics.Reports.Extensibility.Rendering.Components.BandedList;

namespace DataDynamics.Reports.Extensibility.Rendering.Components
{
	public interface IBandedListGroup
	{
		string Name{ get;}

		IHeaderBand GroupHeader{ get;}

		IFooterBand GroupFooter{ get;}

		bool PageBreakAtStart { get; set; }
		
		bool PageBreakAtEnd { get; set; }
		
		bool Hidden { get;}
		
		GroupKeepTogether KeepTogether { get;}

		IBandedListGroupCollection SubGroups { get;}

		IDetailBandCollection Details { get;}

		string DataCollectionName { get;}
		
		string DataElementName { get;}
		
		DataElementOutput DataElementOutput { get;}
	}
}
