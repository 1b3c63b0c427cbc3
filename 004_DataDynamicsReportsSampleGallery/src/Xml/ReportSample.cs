/*
 * A Sample subtype with no members of its own; only its type distinguishes it.
 */
namespace DataDynamics.Reports.SampleGallery.Xml
{
	internal sealed class ReportSample : Sample
	{
		public ReportSample()
		{
		}
	}
}
