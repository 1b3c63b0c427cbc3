/*
 * Console tool that finds installed report-product versions and registered extensions in the
 * registry, then merges each extension's configuration file into the folders of every version.
 * Main gathers both lists, prints them, and hands them to UpdateConfiguration. That method calls
 * Updater.Update once per extension, version and subfolder. For versions and extensions alike,
 * LocalMachine is read before CurrentUser, and a name already collected is not replaced.
 */
using System;
using System.Collections;
using System.IO;
using System.Text.RegularExpressions;
using Microsoft.Win32;

namespace DataDynamics.ReportConfig
{
	internal class Utility
	{
		//Match groups equal "major", "minor", "build", "revision".
		private static readonly Regex VersionRegex = new Regex(
			"(?<major>\\d+).(?<minor>\\d+).(?<build>\\d+).(?<revision>\\d+)", DefaultOptions);

		/// <summary>
		/// A constant, so VersionRegex, declared before it, is still built with these options.
		/// </summary>
		private const RegexOptions DefaultOptions = RegexOptions.IgnoreCase | 
			RegexOptions.Compiled | RegexOptions.IgnorePatternWhitespace | RegexOptions.CultureInvariant;


		// DDR key is good separate constant
		private const string DDRKey = @"Software\Data Dynamics\Data Dynamics Reports\";
		/// <summary>
		/// Each subkey under this key names an extension; its default value holds the path to that
		/// extension's configuration file.
		/// </summary>
		private const string ExtensionsKey = @"Software\Data Dynamics\Data Dynamics Reports\Extensions";
		/// <summary>
		/// Subfolders joined to each version's install folder; each one is a separate merge target.
		/// </summary>
		private const string AssemblyPath = "Assemblies";
		private const string VisualStudioPath = "Visual Studio";

		/// <summary>
		/// The main entry point for the application.
		/// </summary>
		public static void Main(string[] args)
		{
			Console.WriteLine("Contoso (R) DDR Configuartion Updater - Version 0.1" + "\r");
			Console.WriteLine("Copyright (c) Contoso 2007.  All rights reserved." + "\r\n");

			IDictionary ddrVersions = GatherStrykerVersions();
			IDictionary extensions = GatherExtensions();

			PrintDictionary(extensions, "\nFound valid DDR extensions:");
			PrintDictionary(ddrVersions, "\nFound DDR versions:");
			
			UpdateConfiguration(extensions, ddrVersions);
		}

		private static void PrintDictionary(IDictionary dictionary, string caption)
		{
			Console.WriteLine(caption);

			foreach (DictionaryEntry entry in dictionary)
			{
				Console.WriteLine("{0}:\t{1}", entry.Key, entry.Value);
			}
		}

		#region Gather DDR versions

		private static Hashtable GatherStrykerVersions()
		{
			Hashtable versions = new Hashtable();

			// Any exception ends the gathering, but entries added before it stay in the returned
			// table.
			try
			{
				using (RegistryKey key = Registry.LocalMachine.OpenSubKey(DDRKey))
				{
					if (key != null)
					{
						GatherStrykerVersions(versions, key);
					}
				}

				// Read after LocalMachine; a version present in both hives keeps its LocalMachine
				// folder.
				using (RegistryKey key = Registry.CurrentUser.OpenSubKey(DDRKey))
				{
					if (key != null)
					{
						GatherStrykerVersions(versions, key);
					}
				}
			}
			catch (Exception)
			{
			}

			return versions;
		}

		/// <summary>
		/// Only subkeys named like four dot-separated numbers are taken, such as "2.0.1234.1", so
		/// the Extensions subkey under the same key is skipped. A subkey's default value is stored
		/// as that version's folder.
		/// </summary>
		private static void GatherStrykerVersions(IDictionary versions, RegistryKey key)
		{
			string[] subKeys = key.GetSubKeyNames();
			for (int i = 0; i < subKeys.Length; i++)
			{
				string subKeyName = subKeys[i];
				if (!IsValidVersion(subKeyName))
					continue;

				using (RegistryKey newKey = key.OpenSubKey(subKeyName))
				{
					if (newKey != null)
					{
						object data = newKey.GetValue("");

						// A subkey with no default value is skipped, and a version seen first in
						// an earlier hive keeps its earlier folder.
						if (data != null && !versions.Contains(subKeyName))
						{
							System.Diagnostics.Debug.Assert(data is string);

							versions.Add(subKeyName, data.ToString());
						}
					}
				}
			}
		}

		private static bool IsValidVersion(string version)
		{
			return VersionRegex.IsMatch(version);
		}

		#endregion

		#region Gather Extensions

		private static Hashtable GatherExtensions()
		{
			Hashtable extensions = new Hashtable();

			try
			{
				using (RegistryKey key = Registry.LocalMachine.OpenSubKey(ExtensionsKey))
				{
					if (key != null)
					{
						GatherExtensions(extensions, key);
					}
				}

				// As for versions, a name registered in both hives keeps its LocalMachine file.
				using (RegistryKey key = Registry.CurrentUser.OpenSubKey(ExtensionsKey))
				{
					if (key != null)
					{
						GatherExtensions(extensions, key);
					}
				}
			}
			catch (Exception)
			{
			}

			return extensions;
		}

		/// <summary>
		/// No name filter here: every subkey is treated as an extension name.
		/// </summary>
		private static void GatherExtensions(IDictionary extensions, RegistryKey key)
		{
			string[] subKeys = key.GetSubKeyNames();
			for (int i = 0; i < subKeys.Length; i++)
			{
				string subKeyName = subKeys[i];

				using (RegistryKey newKey = key.OpenSubKey(subKeyName))
				{
					if (newKey != null)
					{
						object data = newKey.GetValue("");

						if (data != null)
						{
							System.Diagnostics.Debug.Assert(data is string);
							string fileName = data.ToString();
							// An extension is kept only if its file exists when gathered; a name
							// seen first keeps its first file.
							if (File.Exists(fileName) && !extensions.Contains(subKeyName))
							{
								extensions.Add(subKeyName, fileName);
							}
						}
					}
				}
			}
		}

		#endregion

		#region Update Configuration

		/// <summary>
		/// Calls Update twice per pair: for example, 2 extensions and 3 versions give 2 × 3 × 2 =
		/// 12 calls, each merge building on the file earlier calls left behind.
		/// </summary>
		private static void UpdateConfiguration(IDictionary extensions, IDictionary strykers)
		{
			Console.WriteLine("\nStart to update...");

			foreach (DictionaryEntry extension in extensions)
			{
				string source = extension.Value.ToString();

				foreach (DictionaryEntry stryker in strykers)
				{
					string strykerAssemblyDir = Path.Combine(stryker.Value.ToString(), AssemblyPath);
					Updater.Update(source, strykerAssemblyDir);
					
					string visualStudioAssemblyDir = Path.Combine(stryker.Value.ToString(), VisualStudioPath);
					Updater.Update(source, visualStudioAssemblyDir);
				}
			}
		}

		#endregion
	}
}
