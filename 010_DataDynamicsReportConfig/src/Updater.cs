/*
 * Merges report-item registrations from a source configuration XML file into the copy of that file
 * kept in a target folder. Update checks the folder, copies the source in when no target file
 * exists, and then calls MergeConfigFile. The merge loads the target and makes sure its container
 * elements exist, through PrepareXmlFile and GetNode. It then walks two lists of source entries,
 * matching target entries by their Name attribute. A match has its Type overwritten; an entry with
 * no match is appended. The target file is saved once, after both lists are processed.
 */
using System;
using System.IO;
using System.Xml;

namespace DataDynamics.ReportConfig
{
	internal sealed class Updater
	{
		#region Constants
		/// <summary>
		/// File name looked up inside the folder passed to Update; the merged result is written
		/// under this same name.
		/// </summary>
		private const string DDRConfigFile				= "DataDynamics.Reports.config";

		private const string ReportingConfiguration		= "ReportingConfiguration";
		private const string Extensions					= "Extensions";
		private const string ReportItems				= "ReportItems";
		private const string ReportItemDesigner			= "ReportItemDesigner";
		private const string ReportItem					= "ReportItem";

		/// <summary>
		/// Absolute XPath paths applied to the source document; both select elements named
		/// ReportItem, but under two different parent elements.
		/// </summary>
		private const string PathReportItems			= "/ReportingConfiguration/Extensions/ReportItems/ReportItem";
		private const string PathReportItemDesigner		= "/ReportingConfiguration/Extensions/ReportItemDesigner/ReportItem";

		private const string NameAttribute				= "Name";
		private const string TypeAttribute				= "Type";

		#endregion

		/// <summary>
		/// A missing target folder only prints a warning and returns, so no file is created or
		/// changed for that folder.
		/// </summary>
		public static void Update(string sourceFileName, string strykerAssemblyDir)
		{
			if (!Directory.Exists(strykerAssemblyDir))
			{
				Console.WriteLine("Warn: there are no folder at the location '{0}'.", strykerAssemblyDir);
				return;
			}

			string targetFileName = Path.Combine(strykerAssemblyDir, DDRConfigFile);
			if (!File.Exists(sourceFileName))
			{
				Console.WriteLine("Source file '{0}' not found.", sourceFileName);
			}

			if (!File.Exists(targetFileName))
			{
				Console.WriteLine("Target file '{0}' not found. Source file '{1}' will be copied.", targetFileName, sourceFileName);
				// Reached only when the target does not exist yet, so the copy never has to
				// overwrite a file.
				File.Copy(sourceFileName, targetFileName);
			}

			MergeConfigFile(sourceFileName, targetFileName);
			
			Console.WriteLine("The configuration at the location '{0}' was updated successful.", strykerAssemblyDir);
		}

		/// <summary>
		/// The target is prepared before the source is read, so both container nodes exist and can
		/// take appended children.
		/// </summary>
		private static void MergeConfigFile(string sourceFileName, string targetFileName)
		{
			XmlDocument targetFile = new XmlDocument();
			targetFile.Load(targetFileName);

			XmlNode nodeReportItems;
			XmlNode nodeReportItemDesigner;

			PrepareXmlFile(targetFile, out nodeReportItems, out nodeReportItemDesigner);

			XmlDocument sourceFile = new XmlDocument();
			sourceFile.Load(sourceFileName);

			XmlNodeList nodes = sourceFile.SelectNodes(PathReportItems);
			foreach (XmlNode sourceNode in nodes)
			{
				XmlAttribute nameAttr = sourceNode.Attributes[NameAttribute];
				// The lookup is relative to the container, so for a source entry with Name="Chart"
				// it runs ReportItem[@Name='Chart'] against that container's direct children.
				XmlNode existNode = nodeReportItems.SelectSingleNode(string.Format("{0}[@{1}='{2}']", ReportItem, nameAttr.Name, nameAttr.Value));
				if (existNode == null)
				{
					// ImportNode makes a deep copy that belongs to the target document; a node
					// from the source document cannot be appended there directly.
					XmlNode node = targetFile.ImportNode(sourceNode, true);
					nodeReportItems.AppendChild(node);
				}
				else
				{
					// update type here
					existNode.Attributes[TypeAttribute].Value = sourceNode.Attributes[TypeAttribute].Value;
				}
			}

			nodes = sourceFile.SelectNodes(PathReportItemDesigner);
			foreach (XmlNode sourceNode in nodes)
			{
				XmlAttribute nameAttr = sourceNode.Attributes[NameAttribute];
				// Same merge as the loop above, but for the designer list; matches are looked up
				// only inside that container.
				XmlNode existNode = nodeReportItemDesigner.SelectSingleNode(string.Format("{0}[@{1}='{2}']", ReportItem, nameAttr.Name, nameAttr.Value));
				if (existNode == null)
				{
					XmlNode node = targetFile.ImportNode(sourceNode, true);
					nodeReportItemDesigner.AppendChild(node);
				}
				else
				{
					// update type here
					existNode.Attributes[TypeAttribute].Value = sourceNode.Attributes[TypeAttribute].Value;
				}
			}

			// Writes every change back in one save, over the same path that was loaded.
			targetFile.Save(targetFileName);
		}

		private static void PrepareXmlFile(XmlDocument configFile, out XmlNode nodeReportItems, out XmlNode nodeReportItemDesigner)
		{
			// The leading slash makes this an absolute lookup from the document root; if it fails,
			// GetNode creates the element under the root and names it after the path without the
			// slash.
			XmlNode nodeConfiguration	= GetNode(configFile, configFile.DocumentElement, "/ReportingConfiguration");
			XmlNode nodeExtensions		= GetNode(configFile, nodeConfiguration, Extensions);
			nodeReportItems				= GetNode(configFile, nodeExtensions, ReportItems);
			nodeReportItemDesigner		= GetNode(configFile, nodeExtensions, ReportItemDesigner);
		}

		/// <summary>
		/// Find-or-create: returns the first node that matches path under parentNode, or else
		/// appends a new element named after path with every '/' removed.
		/// </summary>
		private static XmlNode GetNode(XmlDocument document, XmlNode parentNode, string path)
		{
			XmlNode node = parentNode.SelectSingleNode(path);
			if (node == null)
			{
				node = document.CreateElement(path.Replace("/", ""));
				parentNode.AppendChild(node);
			}
			return node;
		}
	}
}
