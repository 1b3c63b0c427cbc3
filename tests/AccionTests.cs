/*
 * Runs the installer action program with install or uninstall and a site folder laid out by
 * MakeSite. It then checks the VirtualDir attribute in Web.config and the mage command lines the
 * program writes to its output. Web.config is edited even when a needed file is missing, and is
 * left untouched when it has no VirtualDir attribute. Mage is started only when every file is
 * present.
 */
using System.IO;
using System.Xml;
using Xunit;

namespace ReportTools.Tests
{
	public class AccionTests
	{
		private const string Designer = "Renlaza.AQM.Windows.Designer";

		/// <summary>A site folder as the setup leaves it: Web.config, bin\mage.exe and the certificate, the designer's deployment manifest and the application manifest it names.</summary>
		private static string MakeSite(bool withCertificate)
		{
			string site = Path.Combine(Run.TempFolder(), "Shop");
			Directory.CreateDirectory(Path.Combine(site, "bin"));
			Directory.CreateDirectory(Path.Combine(site, Designer, "v1"));
			// The mage.exe from the test folder goes into bin; the assertions look for its command
			// line in the program's output.
			File.Copy(Path.Combine(Run.Folder, "mage.exe"), Path.Combine(site, "bin", "mage.exe"));
			if (withCertificate)
				File.WriteAllText(Path.Combine(site, "bin", "AuthenticodeCertCOMODORenlazaSoftCorp.pfx"), "cert");
			File.WriteAllText(Path.Combine(site, "Web.config"),
				"<configuration><renlazaMultiTenant><ListItems><add Name=\"local\" VirtualDir=\"/Old\" /></ListItems></renlazaMultiTenant></configuration>");
			File.WriteAllText(Path.Combine(site, Designer, Designer + ".application"),
				"<?xml version=\"1.0\"?><assembly><assemblyIdentity /><description /><deployment /><dependency>" +
				"<dependentAssembly dependencyType=\"install\" codebase=\"v1\\" + Designer + ".exe.manifest\" /></dependency></assembly>");
			File.WriteAllText(Path.Combine(site, Designer, "v1", Designer + ".exe.manifest"), "<assembly />");
			return site;
		}

		private static string VirtualDir(string site)
		{
			XmlDocument config = new XmlDocument();
			config.Load(Path.Combine(site, "Web.config"));
			return config.SelectSingleNode("//ListItems/add/@VirtualDir").Value;
		}

		[Fact]
		public void InstallSetsTheVirtualDirAndStartsMageUpdate()
		{
			string site = MakeSite(true);
			string output;

			Run.Program("Accion.Example.exe", out output, "install", site);

			// The old value /Old is replaced by one ending in the site folder's name, Shop.
			Assert.EndsWith("/Shop", VirtualDir(site));
			Assert.Contains("mage -Update " + site + "\\" + Designer + "\\" + Designer + ".application", output);
			Assert.Contains("-appmanifest " + site + "\\" + Designer + "\\v1\\" + Designer + ".exe.manifest", output);
			Assert.Contains("-CertFile " + site + "\\bin\\AuthenticodeCertCOMODORenlazaSoftCorp.pfx", output);
		}

		[Fact]
		public void InstallWithAFileMissingStillSetsTheVirtualDirButStartsNoMage()
		{
			string site = MakeSite(false);
			string output;

			Run.Program("Accion.Example.exe", out output, "install", site);

			Assert.EndsWith("/Shop", VirtualDir(site));
			Assert.Contains("INSTALLER ACTION NO EXISTE " + site + "\\bin\\AuthenticodeCertCOMODORenlazaSoftCorp.pfx", output);
			Assert.DoesNotContain("mage -Update", output);
		}

		[Fact]
		public void InstallWithoutAVirtualDirLeavesWebConfigAsItWas()
		{
			string site = MakeSite(true);
			string config = "<configuration><renlazaMultiTenant><ListItems><add Name=\"local\" /></ListItems></renlazaMultiTenant></configuration>";
			File.WriteAllText(Path.Combine(site, "Web.config"), config);
			string output;

			Run.Program("Accion.Example.exe", out output, "install", site);

			// Compared as text, so the program must not rewrite the file at all when the attribute
			// is absent.
			Assert.Equal(config, File.ReadAllText(Path.Combine(site, "Web.config")));
		}

		[Fact]
		public void UninstallStartsMageClearCache()
		{
			string site = MakeSite(true);
			string output;

			Run.Program("Accion.Example.exe", out output, "uninstall", site);

			Assert.Contains("mage -cc", output);
		}
	}
}
