// Does the installer's part for part 001: gives the custom action its context, then calls Install or Uninstall.
using System;
using System.Collections;
using System.Configuration.Install;
using System.Diagnostics;
using System.IO;

namespace Accion.Example
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			// Returns 1 unless there are exactly two arguments and the first is install or
			// uninstall.
			if (args.Length != 2 || (args[0] != "install" && args[0] != "uninstall"))
			{
				Console.WriteLine("Usage: Accion.Example.exe install|uninstall <site folder>");
				return 1;
			}

			string site = Path.GetFullPath(args[1]);
			// Trace output written while the action runs is echoed to the console.
			Trace.Listeners.Add(new ConsoleTraceListener());

			InstallerCustomAction action = new InstallerCustomAction();
			action.Context = new InstallContext();
			action.Context.Parameters["assemblypath"] = Path.Combine(Path.Combine(site, "bin"), "Accion.dll");
			// INSTALLDIR gets only the folder's last name, so C:\web\shop gives shop. A path
			// ending in a separator gives an empty name.
			action.Context.Parameters["INSTALLDIR"] = Path.GetFileName(site);

			if (args[0] == "install")
				action.Install(new Hashtable());
			else
				action.Uninstall(new Hashtable());
			// Reached only if Install or Uninstall returns; an exception from either ends the
			// program.
			return 0;
		}
	}
}
