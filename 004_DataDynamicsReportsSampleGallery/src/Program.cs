/*
 * Starts the sample gallery, running its main form until that form closes.
 */
using System;
using System.Windows.Forms;
using DataDynamics.Reports.SampleGallery.Windows.Forms;

namespace DataDynamics.Reports.SampleGallery
{
	internal static class Program
	{
		[STAThread]
		private static void Main()
		{
			Application.Run(new MainForm());
		}
	}
}
