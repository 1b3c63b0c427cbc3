using System;
using System.Diagnostics;
using System.IO;

namespace ReportTools.Tests
{
	/// <summary>Starts a program of the suite the way its README does: mono with MONO_IOMAP=all.</summary>
	internal static class Run
	{
		public static string Folder
		{
			get { return AppDomain.CurrentDomain.BaseDirectory; }
		}

		public static int Program(string exe, out string output, params string[] args)
		{
			ProcessStartInfo info = new ProcessStartInfo("mono");
			info.Arguments = "\"" + Path.Combine(Folder, exe) + "\"";
			foreach (string arg in args)
				info.Arguments += " \"" + arg + "\"";
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			info.RedirectStandardError = true;
			// Programs that wait for a key read the end of input at once.
			info.RedirectStandardInput = true;
			info.EnvironmentVariables["MONO_IOMAP"] = "all";
			using (Process process = System.Diagnostics.Process.Start(info))
			{
				process.StandardInput.Close();
				output = process.StandardOutput.ReadToEnd() + process.StandardError.ReadToEnd();
				process.WaitForExit();
				return process.ExitCode;
			}
		}

		public static string TempFolder()
		{
			string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			Directory.CreateDirectory(folder);
			return folder;
		}
	}
}
