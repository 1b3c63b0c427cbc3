/*
 * Converts reports from an Access database named on the command line into .rdlx files saved beside
 * that database. Main reads a "database:" switch and an optional "report:" switch naming one
 * report, then hands the file to ReportGeneration and saves the definitions it returns. Any other
 * input prints the help text, and errors are printed before a pause.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;

namespace DataDynamics.Reports.Imports.Access
{
	class Program
	{
		private const string helpText1 = "Please use the -database: switch to specify your source Access database.";
		private const string helpText2 = "Example: datadynamics.Reports.Imports.Access.exe -database:myfile.mdb";

		[STAThread]
		static void Main(string[] args)
		{
			string message = helpText1 + Environment.NewLine + helpText2;
			if (args != null && args.Length > 0)
			{
				// Only the first character is checked as a switch marker, so "-x" and "/x" behave
				// the same. An empty first argument is no switch and gets the help.
				if (args[0].StartsWith("/") || args[0].StartsWith("-"))
				{
					string parameter = args[0].Remove(0, 1);

					if (parameter == "?" || parameter == "help")
					{
						Console.WriteLine(message);
						return;
					}
					
					if (parameter.StartsWith("database:"))
					{
						// Nine characters strip "database:", so "-database:myfile.mdb" yields
						// myfile.mdb, resolved against the current directory when relative.
						FileInfo file = new FileInfo(parameter.Remove(0, 9));
						ReportDefinition[] reports = null;
						try
						{
							ReportGeneration gen = new ReportGeneration();
							// The report switch counts only with exactly two arguments; with more
							// arguments, every report is converted.
							if (args.Length == 2)
							{
								if (args[1].StartsWith("-report:") || args[1].StartsWith("/report:"))
								{
									string reportName = args[1].Remove(0, 8);
									// Wrapping the single result lets the save loop below handle
									// both cases alike.
									reports = new ReportDefinition[] { gen.ConvertReports(reportName, file) };
								}
								else
									reports = gen.ConvertReports(file);
							}
							else
								reports = gen.ConvertReports(file);

							if (gen.NeedToShowMessage)
							{
								WriteClosingMessage();
							}
						}
						catch (AccessImportException eImp)
						{
							Console.WriteLine(eImp.Message);
							WriteClosingMessage();
						}
						catch (Exception e)
						{
							Console.WriteLine(e.Message);
							WriteClosingMessage();
						}
						// A failed conversion never assigns reports, so nothing is saved after an
						// error.
						if (reports != null)
						{
							foreach (var report in reports)
							{
								string outReport = file.DirectoryName + "\\" + report.Report.Name + ".rdlx";
								report.Save(new FileInfo(outReport));
								Console.WriteLine(Resources.GetString("SaveReportMessage", report.Report.Name, outReport));
							}
						}
					}
					else
						Console.WriteLine(message);
				}
				else
					Console.WriteLine(message);
			}
			else
				Console.WriteLine(message);
		}

		private static void WriteClosingMessage()
		{
			Console.WriteLine("Press enter to continue...");
			// Blocks until input so the message stays visible before the process exits.
			Console.Read();
		}
	}
}
