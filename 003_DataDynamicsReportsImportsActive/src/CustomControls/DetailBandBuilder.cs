/*
 * Builds a detail band from a read section: the inherited BuildBand fills it first, then the
 * section's new-page setting and keep-together flag are copied onto it.
 */
using DataDynamics.Reports.ReportObjectModel;


namespace DataDynamics.Reports.Imports.ActiveReports.CustomControls
{
	internal sealed class DetailBandBuilder: BandBuilder
	{
		public DetailBandBuilder(IMessageLogger messageLogger)
		{
			_band=new DetailBand();
			_messageLogger=messageLogger;
		}

		public override void BuildBand(Reports.Imports.ActiveReports.ReadRpx.Section section, EmbeddedImageCollection embeddedImages)
		{
			base.BuildBand(section, embeddedImages);
			Helper.ConvertNewPage(_band, section.NewPage);
			_band.KeepTogether=section.KeepTogether;
		}
	}
}
