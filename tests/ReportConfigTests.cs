/*
 * Tests the config merger in two ways. Run as a program, it finds product versions and extensions
 * in the current user's registry and merges each extension config into the configs under that
 * version's install folder. Updater.Update is also called directly. Merging replaces the Type of
 * items with the same name, keeps the others and adds new ones, and registry keys are deleted in a
 * finally block so a failed run leaves none behind.
 */
using System;
using System.IO;
using System.Xml;
using Microsoft.Win32;
using Xunit;

namespace ReportTools.Tests
{
	public class ReportConfigTests
	{
		private const string ProductKey = @"Software\Data Dynamics\Data Dynamics Reports\";

		private static string Config(string reportItems, string designerItems)
		{
			return "<ReportingConfiguration><Extensions><ReportItems>" + reportItems + "</ReportItems>" +
				"<ReportItemDesigner>" + designerItems + "</ReportItemDesigner></Extensions></ReportingConfiguration>";
		}

		private static string TypeOf(string configFile, string section, string name)
		{
			XmlDocument config = new XmlDocument();
			config.Load(configFile);
			XmlNode type = config.SelectSingleNode("/ReportingConfiguration/Extensions/" + section + "/ReportItem[@Name='" + name + "']/@Type");
			// Null when no ReportItem of that name exists in the section.
			return type == null ? null : type.Value;
		}

		private static void SetDefaultValue(string keyName, string value)
		{
			using (RegistryKey key = Registry.CurrentUser.CreateSubKey(keyName))
			{
				// The default value holds the path: an install folder for a version key, a config
				// file for an extension key.
				key.SetValue("", value);
				// Mono's registry writes a change out only later; the program reads it at once.
				key.Flush();
			}
		}

		[Fact]
		public void MergesEachRegisteredExtensionIntoEachVersionsConfig()
		{
			string install = Run.TempFolder();
			Directory.CreateDirectory(Path.Combine(install, "Assemblies"));
			Directory.CreateDirectory(Path.Combine(install, "Visual Studio"));
			string assembliesConfig = Path.Combine(install, "Assemblies", "DataDynamics.Reports.config");
			File.WriteAllText(assembliesConfig, Config("<ReportItem Name=\"Map\" Type=\"Old.Map\" /><ReportItem Name=\"Chart\" Type=\"Chart\" />", ""));
			string extension = Path.Combine(Run.TempFolder(), "Extension.config");
			File.WriteAllText(extension, Config("<ReportItem Name=\"Map\" Type=\"New.Map\" /><ReportItem Name=\"Gauge\" Type=\"New.Gauge\" />",
				"<ReportItem Name=\"Map\" Type=\"New.MapDesigner\" />"));

			// A random test version keeps these keys apart from any real installation and from
			// other runs.
			string version = "9.9.9." + new Random().Next(1000, 9999);
			string extensionName = "chartextension" + version;
			SetDefaultValue(ProductKey + version, install);
			SetDefaultValue(ProductKey + @"Extensions\" + extensionName, extension);
			string output;
			try
			{
				Run.Program("DataDynamics.ReportConfig.exe", out output);
			}
			finally
			{
				Registry.CurrentUser.DeleteSubKeyTree(ProductKey + version);
				Registry.CurrentUser.DeleteSubKeyTree(ProductKey + @"Extensions\" + extensionName);
			}

			// The program lists each key name with its path, separated by a tab.
			Assert.Contains(extensionName + ":\t" + extension, output);
			Assert.Contains(version + ":\t" + install, output);
			Assert.Equal("New.Map", TypeOf(assembliesConfig, "ReportItems", "Map"));
			Assert.Equal("Chart", TypeOf(assembliesConfig, "ReportItems", "Chart"));
			Assert.Equal("New.Gauge", TypeOf(assembliesConfig, "ReportItems", "Gauge"));
			Assert.Equal("New.MapDesigner", TypeOf(assembliesConfig, "ReportItemDesigner", "Map"));
			// The Visual Studio folder had no config: the extension's is copied there.
			string visualStudioConfig = Path.Combine(install, "Visual Studio", "DataDynamics.Reports.config");
			Assert.Equal("New.Gauge", TypeOf(visualStudioConfig, "ReportItems", "Gauge"));
			Assert.Null(TypeOf(visualStudioConfig, "ReportItems", "Chart"));
		}

		[Fact]
		public void TargetWithoutConfigurationSectionsGetsThemCreated()
		{
			string folder = Run.TempFolder();
			string target = Path.Combine(folder, "DataDynamics.Reports.config");
			File.WriteAllText(target, "<ReportingConfiguration />");
			string extension = Path.Combine(Run.TempFolder(), "Extension.config");
			File.WriteAllText(extension, Config("<ReportItem Name=\"Map\" Type=\"New.Map\" />", ""));

			// The extension's designer section is empty, yet the assertions below expect the
			// target to gain a ReportItemDesigner element.
			DataDynamics.ReportConfig.Updater.Update(extension, folder);
			// A folder that does not exist is passed over without being created.
			DataDynamics.ReportConfig.Updater.Update(extension, Path.Combine(folder, "missing"));

			Assert.Equal("New.Map", TypeOf(target, "ReportItems", "Map"));
			XmlDocument merged = new XmlDocument();
			merged.Load(target);
			Assert.NotNull(merged.SelectSingleNode("/ReportingConfiguration/Extensions/ReportItemDesigner"));
			Assert.False(Directory.Exists(Path.Combine(folder, "missing")));
		}
	}
}
