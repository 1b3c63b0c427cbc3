/*
 * Plain holder for a report's name, about text and database. The constructor sets both strings to
 * empty and the database to None, so nothing reads as null until it is assigned.
 */
namespace DataDynamics.Reports.SampleGallery
{
	internal class SampleReport
	{
		private string about;
		private string reportName;
		private ReportDatabase database;
		
		public SampleReport()
		{
			about = string.Empty;
			reportName = string.Empty;
			database = ReportDatabase.None;
		}

		public string About
		{
			get { return about; }
			set { about = value; }
		}

		public string ReportName
		{
			get { return reportName; }
			set { reportName = value; }
		}

		public ReportDatabase Database
		{
			get { return database; }
			set { database = value; }
		}
	}
}
