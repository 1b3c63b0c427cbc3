using DataDynamics.Reports.Expressions.Remote.GlobalDataTypes;

namespace DataDynamics.Reports.ThemeEditor.Tools
{
	internal static class Utils
	{
		/// <summary>
		/// The colours a new theme starts with.
		/// </summary>
		private static readonly string[,] DefaultColors =
		{
			{ "Dark1", "#000000" }, { "Light1", "#FFFFFF" }, { "Dark2", "#1F497D" }, { "Light2", "#EEECE1" },
			{ "Accent1", "#4F81BD" }, { "Accent2", "#C0504D" }, { "Accent3", "#9BBB59" },
			{ "Accent4", "#8064A2" }, { "Accent5", "#4BACC6" }, { "Accent6", "#F79646" }
		};

		/// <summary>
		/// A new theme with empty fonts and images, and with the default colours when asked for.
		/// The font editors fill in a font's missing fields when they are given it.
		/// </summary>
		public static Theme GetDefaultTheme(bool withDefaultColors)
		{
			Theme theme = new Theme();
			for (int i = 0; withDefaultColors && i < DefaultColors.GetLength(0); i++)
			{
				NamedColor color = new NamedColor();
				color.Name = DefaultColors[i, 0];
				color.Value = DefaultColors[i, 1];
				theme.Colors.Add(color);
			}
			return theme;
		}
	}
}
