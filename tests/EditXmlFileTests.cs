/*
 * Runs the text-replacement tool on small files and checks the match count it prints, the
 * rewritten content, and its messages for wrong arguments or a missing file.
 */
using System.IO;
using Xunit;

namespace ReportTools.Tests
{
	public class EditXmlFileTests
	{
		private const string Exe = "DataDynamics.EditXmlFile.exe";

		[Fact]
		public void ReplacesEveryMatchAndPrintsTheCount()
		{
			string file = Path.Combine(Run.TempFolder(), "DataDynamics.Reports.config");
			File.WriteAllText(file, "<a Type=\"Old.Item\"/><b Type=\"OOld.Item\"/>Ol");
			string output;

			Run.Program(Exe, out output, file, "Old.Item", "New.Item");

			Assert.Contains("Found Matches: 2", output);
			// Matching is plain substring search: OOld.Item holds one match and the trailing Ol is
			// too short, giving 2.
			Assert.Equal("<a Type=\"New.Item\"/><b Type=\"ONew.Item\"/>Ol", File.ReadAllText(file));
		}

		[Fact]
		public void NoMatchLeavesTheFileAsItWas()
		{
			string file = Path.Combine(Run.TempFolder(), "a.xml");
			File.WriteAllText(file, "abx ab");
			string output;

			Run.Program(Exe, out output, file, "abc", "z");

			Assert.Contains("Found Matches: 0", output);
			// Partial prefixes such as ab count for nothing.
			Assert.Equal("abx ab", File.ReadAllText(file));
		}

		[Fact]
		public void WrongArgumentsPrintUsageAndMissingFileIsReported()
		{
			string output;
			Run.Program(Exe, out output, "only-one");
			Assert.Contains("Usage:", output);

			Run.Program(Exe, out output, "/no/such/file.xml", "a", "b");
			Assert.Contains("Source file '/no/such/file.xml' not found.", output);
		}
	}
}
