/*
 * Converts the string forms of colors and flags found in layout attributes into Color and bool
 * values: decimal OLE colors, '#RRGGBB' or named style colors, and numeric booleans.
 */
using System;
using System.Drawing;
using System.Globalization;

namespace DataDynamics.Reports.Imports.ActiveReports.ReadRpx
{
	/// <summary>
	/// RpxHelper.
	/// </summary>
	internal class RpxHelper
	{
		private const int TRANSPARENT = 0xFFFFFF;
		/// <summary>
		/// Private so the class is never instantiated; every member is static.
		/// </summary>
		private RpxHelper()
		{
		}

		public static Color StringToColor(string sourceColor)
		{
			// Parses a decimal integer; for example "255" becomes R=255, G=0, B=0 through FromOle,
			// while the TRANSPARENT value maps to Color.Transparent instead.
			int iColor = Convert.ToInt32(sourceColor, CultureInfo.InvariantCulture);
			if (iColor == TRANSPARENT)
				return Color.Transparent;
			return System.Drawing.ColorTranslator.FromOle(iColor);
		}

		public static Color StylesStringToColor(string sourceColor)
		{
			if (sourceColor[0] == '#')
			{
				string sHex = sourceColor.Remove(0, 1);
				int iColor = int.Parse(sHex, NumberStyles.HexNumber, CultureInfo.InvariantCulture);
				// Example: "#FF8000" parses to 0xFF8000, giving R=255, G=128, B=0; any bits above
				// the low 24 are dropped.
				return Color.FromArgb((iColor >> 16) & 0xFF, (iColor >> 8) & 0xFF, (iColor) & 0xFF);
			}
			return Color.FromName(sourceColor); 
		}

		public static bool StringToBool(string source)
		{
			// Nonzero numbers such as "1" or "-1" give true and "0" gives false; text such as
			// "True" fails to parse as Int16.
			return Convert.ToBoolean(Convert.ToInt16(source, CultureInfo.InvariantCulture));
		}
	}
}
