using System;
 
using DataDynamics.Reports.Imports.ActiveReports.ReadRpx;
using DataDynamics.Reports.ReportObjectModel;

namespace DataDynamics.Reports.Imports.ActiveReports.CustomControls
{
	/// <summary>
	/// Builds header and footer bands from ActiveReports sections.
	/// </summary>
	internal sealed class HeaderFooterBandBuilder : BandBuilder
	{
		/// <summary>
		/// Initialize the instance of HeaderFooterBandBuilder class.
		/// </summary>
        public HeaderFooterBandBuilder(IMessageLogger messageLogger)
		{
			_band = new HeaderFooterBand();
		    _messageLogger = messageLogger;
		}

        #region BandBuilder.BuildBand implementation
        /// <summary>
		/// Build the specified Section band.
		/// </summary>
		/// <param name="section">The source Section</param>
		/// <param name="embeddedImages">The parent report EmbeddedImages</param>
        public override void BuildBand(Section section, EmbeddedImageCollection embeddedImages)
		{
			// Shared band settings are applied first. The switch then adds the per-type settings,
			// and a type not listed gets only the shared ones.
			base.BuildBand(section, embeddedImages);

			switch (section.Type)
			{
				case "ReportHeader":
					Helper.ConvertNewPage(_band, section.NewPage);										
					break;
				case "GroupHeader":
					Helper.ConvertNewPage(_band, section.NewPage);
					_band.KeepTogether = section.KeepTogether;					
					// Assign the RepeatOnNewPage boolean value
					if (section.RepeatStyle == RepeatStyle.All || 
						section.RepeatStyle == RepeatStyle.OnPage || 
						section.RepeatStyle == RepeatStyle.OnPageIncludeNoDetail)
						((HeaderFooterBand)_band).RepeatOnNewPage = true;										
					break;
				case "GroupFooter":
					Helper.ConvertNewPage(_band, section.NewPage);
					_band.KeepTogether = section.KeepTogether;										
					break;
				case "ReportFooter":
					Helper.ConvertNewPage(_band, section.NewPage);
					break;
			}
		}
        #endregion

        /// <summary>
		/// Convert this HeaderfooterBand instance to PageHeaderFooter.
		/// </summary>
		/// <returns>The instance of PageHeaderFooter class.</returns>
		public PageHeaderFooter ConvertToPageHeaderFooter()
		{
			PageHeaderFooter pageHeaderFooter = new PageHeaderFooter();
			pageHeaderFooter.Height = _band.Height;
			// Both flags are forced on whatever the source section said.
			pageHeaderFooter.PrintOnFirstPage = true;
			pageHeaderFooter.PrintOnLastPage = true;

			// Assign child controls
			foreach (ReportItem item in _band.ReportItems)
                pageHeaderFooter.ReportItems.Add(item);

			return pageHeaderFooter;
		}
	}
}
