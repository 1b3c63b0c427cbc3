using Xunit;

namespace ReportTools.Tests
{
	public class ToolboxInstallerTests
	{
		/// <summary>Runs the installer as its users do; the shell sees a negative code modulo 256.</summary>
		private static int Install(params string[] args)
		{
			string output;
			return (sbyte)Run.Program("InstallComponentsVS2005Toolbox.exe", out output, args);
		}

		[Fact]
		public void BadArgumentsReturnTheirCodes()
		{
			Assert.Equal(-1, Install("VS2005", "-i"));
			Assert.Equal(-1, Install("VS2005", "-x", "Reports"));
			Assert.Equal(-1, Install("VS2005", "-u", "Reports", "extra"));
			Assert.Equal(-2, Install("VS2010", "-u", "Reports"));
			Assert.Equal(-3, Install("1", "-i", "Reports", "a.dll", "A", "b.dll"));
		}

		[Fact]
		public void GoodArgumentsReachTheWorkerWhichFailsWithoutVisualStudio()
		{
			// Mono has no COM activation, so the worker fails at Type.GetTypeFromProgID.
			Assert.Equal(-5, Install("VS2005", "-i", "Reports", "a.dll", "A", "b.dll", "B"));
			Assert.Equal(-5, Install("1", "-u", "Reports"));
		}
	}
}
