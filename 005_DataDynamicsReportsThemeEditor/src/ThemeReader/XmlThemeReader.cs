using System;
using System.IO;
using System.Xml;
using System.Xml.Linq;
using DataDynamics.Reports.Expressions.Remote.GlobalDataTypes;

namespace DataDynamics.Reports.ThemeEditor.ThemeReader
{
	/// <summary>
	/// Reads a theme file: a Theme element holding its Colors, its major and minor Fonts and its
	/// Images, as XmlThemeWriter writes them.
	/// </summary>
	internal static class XmlThemeReader
	{
		/// <summary>
		/// A file that is not a theme throws InvalidOperationException.
		/// </summary>
		public static Theme ReadTheme(FileInfo file)
		{
			XElement root;
			try
			{
				root = XDocument.Load(file.FullName).Root;
			}
			catch (XmlException e)
			{
				throw new InvalidOperationException("The file is not a theme.", e);
			}
			XElement fonts = root.Element("Fonts");
			if (root.Name != "Theme" || fonts == null)
				throw new InvalidOperationException("The file is not a theme.");

			Theme theme = new Theme();
			foreach (XElement element in root.Elements("Colors").Elements("Color"))
			{
				NamedColor color = new NamedColor();
				color.Name = (string)element.Attribute("Name");
				color.Value = element.Value;
				theme.Colors.Add(color);
			}
			ReadFont(fonts.Element("MajorFont"), theme.Fonts.MajorFont);
			ReadFont(fonts.Element("MinorFont"), theme.Fonts.MinorFont);
			foreach (XElement element in root.Elements("Images").Elements("Image"))
			{
				Image image = new Image();
				image.Name = (string)element.Attribute("Name");
				image.MIMEType = (string)element.Attribute("MIMEType");
				image.ImageData = Convert.FromBase64String(element.Value);
				theme.Images.Add(image);
			}
			return theme;
		}

		/// <summary>
		/// A font left out of the file stays empty; the font editor fills in its defaults.
		/// </summary>
		private static void ReadFont(XElement element, Font font)
		{
			if (element == null)
				return;
			font.Family = (string)element.Attribute("Family");
			font.Style = (string)element.Attribute("Style");
			font.Weight = (string)element.Attribute("Weight");
			string size = (string)element.Attribute("Size");
			if (!string.IsNullOrEmpty(size))
				font.Size = size;
		}
	}
}
