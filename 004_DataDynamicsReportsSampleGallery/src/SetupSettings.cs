using System;
using System.Globalization;
using System.IO;
using System.Xml;

namespace DataDynamics.Reports.SampleGallery
{
	internal sealed class SetupSettings
	{
		private SetupSettings() { }

		private static object installDirLockObject = new object();
		private static string installDir = null;
		/// <summary>
		/// Read once from the setup information file and cached; a missing file or element caches
		/// an empty string, which is not retried.
		/// </summary>
		public static string InstallDirectory
		{
			get
			{
				// Use double-checked locking to only do lock if not yet set.
				if (installDir == null)
				{
					lock (installDirLockObject)
					{
						if (installDir == null)
							installDir = GetXmlValue(Constants.InstallLocalName);
					}
				}
				return installDir;
			}
		}

		private static object samplesDirLockObject = new object();
		private static string samplesDir = null;
		public static string SamplesDirectory
		{
			get
			{
				// Use double-checked locking to only do lock if not yet set.
				if (samplesDir == null)
				{
					lock (samplesDirLockObject)
					{
						if (samplesDir == null)
							samplesDir = GetXmlValue(Constants.SamplesLocalName);
					}
				}
				return samplesDir;
			}
		}

		private static string GetXmlValue(string localName)
		{
			string returnValue = string.Empty;

			string fileName = GetSampleXmlInfoFileName();
			if (fileName != null && fileName.Length > 0)
			{
				// Only descendants of the root element are scanned, and the first element whose
				// name matches, ignoring case, wins.
				using (XmlReader xmlReader = XmlReader.Create(fileName))
				{
					xmlReader.MoveToContent();
					string rootEndName = xmlReader.LocalName;
					while (xmlReader.Read())
					{
						if (xmlReader.NodeType != XmlNodeType.Element)
						{
							if (xmlReader.NodeType == XmlNodeType.EndElement && xmlReader.LocalName == rootEndName)
								//Break out of loop when the End Root Node was hit
								break;
							else
								//Continue the loop if the Node wasn't an XmlNodeType.Element
								continue;
						}
						if (
							string.Compare(xmlReader.LocalName, localName, true, CultureInfo.InvariantCulture) == 0
							)
						{
							// ReadString returns only the element's text content.
							return xmlReader.ReadString();
						}
					}
				}
			}

			// Empty when the file or the element is missing.
			return returnValue;
		}

		#region Private methods
		private static string sampleXmlFileName = null;

		/// <summary>
		/// Computed once without locking; if neither candidate exists, an empty name is cached and
		/// returned, so the directory lookups yield empty.
		/// </summary>
		private static string GetSampleXmlInfoFileName()
		{
			if (sampleXmlFileName == null)
			{
				// Try for the Common App Data Folder first.
				string commonAppDataDir = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
				sampleXmlFileName = string.Format(CultureInfo.InvariantCulture,
						Constants.SampleInfoFilePathFormat,
						commonAppDataDir,
						Constants.DDFolderName,
						CurrentVersion,
						Constants.SampleInfoFileName);
				// The all-users location wins; the per-user folder is tried only when that file is
				// missing.
				if (!File.Exists(sampleXmlFileName))
				{
					// If Common App Data Folder failed, Try for the Current User's App Data Folder.
					string currentUserAppDataDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
					sampleXmlFileName = string.Format(CultureInfo.InvariantCulture,
						Constants.SampleInfoFilePathFormat,
						currentUserAppDataDir,
						Constants.DDFolderName,
						CurrentVersion,
						Constants.SampleInfoFileName);
					if (!File.Exists(sampleXmlFileName))
					{
						System.Diagnostics.Trace.WriteLine(string.Format(CultureInfo.InvariantCulture,
							Constants.SampleInfoFileNotFoundMessage, sampleXmlFileName));
						sampleXmlFileName = string.Empty;
					}
				}
			}
			return sampleXmlFileName;
		}

		private static string currentVersion = null;
		private static string CurrentVersion
		{
			get
			{
				if (currentVersion == null)
					currentVersion = typeof(ReportDefinition).Assembly.GetName().Version.ToString();
				return currentVersion;
			}
		}
		#endregion
	}
}
