/*
 * Holds the shared strings for the gallery: the file name, folder name and path format used to
 * find the sample install XML, the element names read from it, and UI captions, some of them
 * loaded from the resources.
 */
using DataDynamics.Reports.SampleGallery.Properties;

namespace DataDynamics.Reports.SampleGallery
{
	internal static class Constants
	{
		public const string SampleInfoFileName = "SamplesInstallInfo.xml";
		/// <summary>
		/// The four slots are joined by backslashes in this order: base folder, vendor folder,
		/// assembly version, file name. SetupSettings fills them in.
		/// </summary>
		public const string SampleInfoFilePathFormat = "{0}\\{1}\\{2}\\{3}";
		public const string SampleInfoFileNotFoundMessage = "Unable to locate sample information xml file: {0}";
		public const string InstallLocalName = "InstallDir";
		public const string SamplesLocalName = "SamplesDir";
		public const string DDFolderName = "Data Dynamics";

		public static readonly string DescriptionAreaDescription = Resources.WelcomeMessage;
		/// <summary>
		/// The ampersand marks the next letter as the Windows Forms keyboard access key.
		/// </summary>
		public static readonly string ShowReport = "Show &Report";
		public static readonly string OpenSolution = "&Open Solution";

        public static readonly string AboutReports = Resources.AboutReports;
		public static readonly string ReportNotFound = Resources.ReportNotFound;
		public static readonly string FileNotFound = Resources.FileNotFound;
	}
}
