/*
 * Resolves a sample to a FileInfo. The path is the SamplesDirectory read by SetupSettings, then a
 * subfolder chosen by the sample's Database, then the sample's Filename. GetReport and
 * GetCodeSample build the same path.
 */
using System;
using System.IO;
using DataDynamics.Reports.SampleGallery.Properties;
using DataDynamics.Reports.SampleGallery.Xml;

namespace DataDynamics.Reports.SampleGallery
{
	internal class SampleLocator
	{
		/// <summary>
		/// The private constructor stops instances from being created, since every member is
		/// static.
		/// </summary>
		private SampleLocator() { }

		public static FileInfo GetReport(Sample sample)
		{
			string fileName = sample.Filename;
			string path = GetSampleDirectory(sample);
			// FileInfo is only a path wrapper and does not check whether the file exists. With
			// SamplesDirectory C:\S, Factbook and Report1, the result is C:\S\Factbook\Report1. If
			// SamplesDirectory is empty, the result is the relative path Factbook\Report1.
			string foundReportPath = Path.Combine(path, fileName);
			return new FileInfo(foundReportPath);
		}

		public static FileInfo GetCodeSample(Sample sample)
		{
			string fileName = sample.Filename;
			string path = GetSampleDirectory(sample);
			string foundPath = Path.Combine(path, fileName);
			return new FileInfo(foundPath);
		}

		private static string GetSampleDirectory(Sample sample)
		{
			string path = SetupSettings.SamplesDirectory;
			path = Path.Combine(path, GetDatabaseTypeDirectory(sample.Database));
			return path;
		}

		/// <summary>
		/// Maps each listed database to its subfolder. None, or any other value, throws
		/// ArgumentException, so a sample without a database cannot be located.
		/// </summary>
		private static string GetDatabaseTypeDirectory(ReportDatabase rptDB)
		{
			switch(rptDB)
			{
				case ReportDatabase.Factbook:
					return @"Factbook\";
				case ReportDatabase.Reels:
					return @"Reels\";
				case ReportDatabase.API:
					return @"API\";
				case ReportDatabase.Dashboard:
					return @"Dashboard\";
				case ReportDatabase.Calendar:
					return @"Calendar\";
				default:
					throw new ArgumentException(Resources.InvalidDatabaseType, "rptDB");
			}
		}
	}
}
