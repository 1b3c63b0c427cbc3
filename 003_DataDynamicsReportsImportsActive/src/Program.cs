/*
 * Command-line entry that converts the one .rpx layout named by the first argument into an .rdlx
 * report saved next to it, printing each import warning to the console through
 * ConsoleMessageLogger as ReportGeneration posts it. It returns 0 when it prints the usage text or
 * saves the report, and 1 when any exception is thrown, after printing only that exception's
 * message.
 */
using System;
using System.IO;

namespace DataDynamics.Reports.Imports.ActiveReports
{
	class Program
	{
		private const string helpText1 = "Please specify the .rpx layout file to import.";
		private const string helpText2 = "Example: DataDynamics.Reports.Imports.ActiveReports.exe myreport.rpx";

		/// <summary>
		/// Prints each import message as it is posted.
		/// </summary>
		private sealed class ConsoleMessageLogger : IMessageLogger
		{
			public void LogImportMessage(MessageSeverity severity, string message)
			{
				Console.WriteLine("{0}: {1}", severity, message);
			}
		}

		[STAThread]
		static int Main(string[] args)
		{
			if (args == null || args.Length == 0)
			{
				Console.WriteLine(helpText1 + Environment.NewLine + helpText2);
				return 0;
			}

			// Arguments after the first are ignored.
			FileInfo file = new FileInfo(args[0]);
			try
			{
				ReportDefinition report = new ReportGeneration(new ConsoleMessageLogger()).ConvertReport(file);
				// The report is written beside the layout file, named after it.
				string outReport = Path.Combine(file.DirectoryName, report.Report.Name + ".rdlx");
				report.Save(new FileInfo(outReport));
				Console.WriteLine("Report '{0}' was saved to {1}.", report.Report.Name, outReport);
				return 0;
			}
			catch (Exception e)
			{
				Console.WriteLine(e.Message);
				return 1;
			}
		}
	}
}
