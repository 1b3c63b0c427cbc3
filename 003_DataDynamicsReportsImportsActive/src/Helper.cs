using System.Text.RegularExpressions;
using DataDynamics.Reports.Expressions;
using DataDynamics.Reports.Imports.ActiveReports.AssemblyResources;
using DataDynamics.Reports.Imports.ActiveReports.CustomControls;
using DataDynamics.Reports.Imports.ActiveReports.ReadRpx;

namespace DataDynamics.Reports.Imports.ActiveReports
{
	/// <summary>
	/// Conversions shared by the readers and the band builders.
	/// </summary>
	internal static class Helper
	{
		public static bool StringIsNullOrEmpty(string value)
		{
			return string.IsNullOrEmpty(value);
		}

		/// <summary>
		/// Before gives a page break at the band's start, After at its end, BeforeAfter both.
		/// </summary>
		public static void ConvertNewPage(Band band, NewPage newPage)
		{
			band.PageBreakAtStart = newPage == NewPage.Before || newPage == NewPage.BeforeAfter;
			band.PageBreakAtEnd = newPage == NewPage.After || newPage == NewPage.BeforeAfter;
		}

		/// <summary>
		/// An empty data field gives the empty string constant, whose expression is "", and a
		/// field name gives that field's value. A data field that is already an expression is not
		/// translated: a warning is logged and the item shows its own name.
		/// </summary>
		public static ExpressionInfo ConvertToExpression(string dataField, string itemName, IMessageLogger messageLogger)
		{
			if (StringIsNullOrEmpty(dataField))
				return ExpressionInfo.FromString("");
			if (dataField.StartsWith("="))
			{
				messageLogger.LogImportMessage(MessageSeverity.Warning, Resources.UnexpectedDataField(dataField, itemName));
				return ExpressionInfo.FromString(itemName);
			}
			return ExpressionInfo.FromString("=Fields!" + dataField + ".Value");
		}

		/// <summary>
		/// Drops everything before the first letter and turns every character not allowed in an
		/// identifier into '_': "1st Name" gives "st_Name".
		/// </summary>
		public static string RemoveInvalidNameCharacters(string name)
		{
			string fromFirstLetter = Regex.Match(name, @"[\p{Lu}\p{Ll}\p{Lt}\p{Lo}].*").Value;
			return Regex.Replace(fromFirstLetter, @"[^\p{Lu}\p{Ll}\p{Lt}\p{Lm}\p{Lo}\p{Nl}\p{Nd}\p{Mn}\p{Mc}\p{Pc}]", "_");
		}
	}
}
