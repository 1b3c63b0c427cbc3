// Stand-in for the report engine: the theme model (fonts, colours, images) that report themes hold.
using System.Collections.ObjectModel;
using DataDynamics.Reports.Extensibility.Definition.Components;

namespace DataDynamics.Reports.Expressions.Remote.GlobalDataTypes
{
	public class Theme
	{
		public Theme()
		{
			Fonts = new Fonts();
			Colors = new Colors();
			Images = new Images();
		}

		public Fonts Fonts { get; private set; }
		public Colors Colors { get; private set; }
		public Images Images { get; private set; }
	}

	/// <summary>
	/// The theme's major font (for headings) and minor font (for body text).
	/// </summary>
	public class Fonts
	{
		public Fonts()
		{
			MajorFont = new Font();
			MinorFont = new Font();
		}

		public Font MajorFont { get; private set; }
		public Font MinorFont { get; private set; }
	}

	public class Font
	{
		public Font()
		{
			Size = Length.Empty;
		}

		public string Family { get; set; }
		public string Style { get; set; }
		public string Weight { get; set; }
		public Length Size { get; set; }
	}

	/// <summary>
	/// The theme's colours, each under its name.
	/// </summary>
	public class Colors : Collection<NamedColor>
	{
	}

	public class NamedColor
	{
		public string Name { get; set; }
		/// <summary>
		/// The colour as HTML text, such as "#1F497D".
		/// </summary>
		public string Value { get; set; }
	}

	public class Image
	{
		public string Name { get; set; }
		public string MIMEType { get; set; }
		public byte[] ImageData { get; set; }
	}

	public class Images : Collection<Image>
	{
	}
}
