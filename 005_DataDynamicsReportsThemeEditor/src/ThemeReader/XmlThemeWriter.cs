/*
 * Builds the whole Theme element in memory, with the colours, both fonts and the images, whose
 * data is written as base64. It then saves the element to the file's path, replacing any file
 * there.
 */
using System;
using System.IO;
using System.Xml.Linq;
using DataDynamics.Reports.Expressions.Remote.GlobalDataTypes;

namespace DataDynamics.Reports.ThemeEditor.ThemeReader
{
	/// <summary>
	/// Writes a theme file that XmlThemeReader reads back.
	/// </summary>
	internal static class XmlThemeWriter
	{
		public static void WriteTheme(Theme theme, FileInfo file)
		{
			XElement colors = new XElement("Colors");
			foreach (NamedColor color in theme.Colors)
				colors.Add(new XElement("Color", new XAttribute("Name", color.Name), color.Value));
			XElement images = new XElement("Images");
			foreach (Image image in theme.Images)
				images.Add(new XElement("Image", new XAttribute("Name", image.Name), new XAttribute("MIMEType", image.MIMEType ?? ""),
					Convert.ToBase64String(image.ImageData)));
			new XDocument(new XElement("Theme", colors,
				new XElement("Fonts", WriteFont("MajorFont", theme.Fonts.MajorFont), WriteFont("MinorFont", theme.Fonts.MinorFont)),
				images)).Save(file.FullName);
		}

		private static XElement WriteFont(string name, Font font)
		{
			// Null strings are written as empty attributes, which the reader returns as empty
			// strings rather than null. Size is always written, as its ToString text.
			return new XElement(name, new XAttribute("Family", font.Family ?? ""), new XAttribute("Style", font.Style ?? ""),
				new XAttribute("Weight", font.Weight ?? ""), new XAttribute("Size", font.Size.ToString()));
		}
	}
}
