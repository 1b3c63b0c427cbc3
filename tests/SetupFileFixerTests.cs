/*
 * Runs the program's Main in process on a temporary folder tree, then checks which files it
 * rewrote and the count it returned.
 */
using System.IO;
using Xunit;

namespace ReportTools.Tests
{
	public class SetupFileFixerTests
	{
		[Fact]
		public void RewritesTheSamplePathInEveryReportBelowTheFolder()
		{
			string folder = Run.TempFolder();
			Directory.CreateDirectory(Path.Combine(folder, "Reports"));
			string rdlx = Path.Combine(folder, "Reports", "Sales.rdlx");
			string rds = Path.Combine(folder, "Data.rds");
			string other = Path.Combine(folder, "Notes.txt");
			File.WriteAllText(rdlx, "<Image>C:\\projects\\stryker\\samples\\logo.png</Image>");
			// This path differs from the report's path only in letter case, so the replacement
			// must ignore case.
			File.WriteAllText(rds, "Data Source=c:\\Projects\\Stryker\\Samples\\Nwind.mdb");
			// A .txt file that holds the same path stays as it was, so only report and data source
			// files are rewritten, including those in subfolders.
			File.WriteAllText(other, "C:\\projects\\stryker\\samples\\x");

			// Main returns a count of failures, which is 0 here; -1 stands for a missing argument
			// or a missing folder.
			int failures = SetupFileFixer.Program.Main(new[] { folder });

			Assert.Equal(0, failures);
			// The old samples prefix is replaced by the folder path, and the rest of the path
			// stays.
			Assert.Equal("<Image>" + folder + "\\logo.png</Image>", File.ReadAllText(rdlx));
			Assert.Equal("Data Source=" + folder + "\\Nwind.mdb", File.ReadAllText(rds));
			Assert.Equal("C:\\projects\\stryker\\samples\\x", File.ReadAllText(other));
		}

		[Fact]
		public void MissingFolderOrArgumentReturnsMinusOne()
		{
			Assert.Equal(-1, SetupFileFixer.Program.Main(new string[0]));
			Assert.Equal(-1, SetupFileFixer.Program.Main(new[] { Path.Combine(Run.TempFolder(), "missing") }));
		}
	}
}
