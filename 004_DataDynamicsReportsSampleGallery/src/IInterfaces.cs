/*
 * Declares two read-only contracts, one exposing a description string and one exposing a Sample,
 * plus the databases a sample can name.
 */
using DataDynamics.Reports.SampleGallery.Xml;

namespace DataDynamics.Reports.SampleGallery
{
    interface IDescriptionProvider
    {
        string Description
        {
            get;
        }
    }

    interface ISampleProvider
    {
        Sample Sample
        {
            get;
        }
    }

    enum ReportDatabase
    {
        None,
        Factbook,
        Reels,
        API,
        Dashboard,
        Calendar
    }
}
