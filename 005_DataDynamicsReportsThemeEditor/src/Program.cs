using System;
using System.Windows.Forms;

namespace DataDynamics.Reports.ThemeEditor
{
	internal static class Program
	{
		/// <summary>
		/// The first argument, if any, names a theme file to open.
		/// </summary>
		[STAThread]
		private static void Main(string[] args)
		{
			Application.Run(new MainForm(args));
		}
	}
}
