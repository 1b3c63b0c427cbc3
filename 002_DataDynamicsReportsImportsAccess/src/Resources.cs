using System.Globalization;
using System.Resources;

namespace DataDynamics.Reports.Imports.Access
{
	/// <summary>
	/// The importer's messages, from Resources.resx, in the user's culture.
	/// </summary>
	internal static class Resources
	{
		private static readonly ResourceManager StringsManager = new ResourceManager(typeof(Resources));

		/// <summary>
		/// Formats the message of the given name with the arguments.
		/// </summary>
		public static string GetString(string key, params object[] args)
		{
			return string.Format(CultureInfo.CurrentUICulture, StringsManager.GetString(key, CultureInfo.CurrentUICulture), args);
		}
	}
}
