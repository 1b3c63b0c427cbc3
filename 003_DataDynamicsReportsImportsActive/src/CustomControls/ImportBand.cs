using DataDynamics.Reports.Imports.ActiveReports.ReadRpx;

namespace DataDynamics.Reports.Imports.ActiveReports.CustomControls
{
    /// <summary>
    /// Hands every section it imports the same embedded-image collection, so images gathered from
    /// all bands end up in one report-level set.
    /// </summary>
    internal sealed class ImportBand
	{
	    private readonly ReportObjectModel.EmbeddedImageCollection _embeddedImages;

        /// <summary>
		/// Initialize the instance of ImportBand class.
		/// </summary>
        public ImportBand(ReportObjectModel.EmbeddedImageCollection embeddedImages)
		{
		    _embeddedImages = embeddedImages;
		}

		/// <summary>
		/// Import the specified Section into BandBuilder
		/// </summary>
		/// <param name="band"></param>
		/// <param name="section"></param>
        public void Import(BandBuilder band, Section section)
		{
            band.BuildBand(section, _embeddedImages);		
		}
    }
}
