/*
 * Rewrites report files under a folder so that a fixed development path in their text points at
 * that folder instead. Main resolves the first argument into the shared static installPath, which
 * UpdateFile reads, so it must be set before UpdateFiles runs. GetReports recursively gathers .rds
 * and .rdlx files, and UpdateFiles rewrites each one. The exit code is the number of files that
 * failed, or -1 when no argument is given or an exception escapes.
 */
using System;
using System.IO;

using System.Collections.Specialized;
using System.Text.RegularExpressions;

namespace SetupFileFixer
{
	public class Program
	{
		private static string installPath;

		private Program()
		{
		}

		public static int Main(string[] args)
		{
			if (args.Length == 0)
			{
				return -1;
			}

			installPath = args[0];

			try
			{
				installPath = Path.GetFullPath(installPath);
			}
			catch (Exception)
			{
				return -1;
			}

			try
			{
				return UpdateFiles();
			}
			catch (Exception)
			{
				return -1;
			}
		}
		
		/// <summary>
		/// Subfolders are searched first, so their files precede this folder's own; .rds files come
		/// before .rdlx files.
		/// </summary>
		private static StringCollection GetReports( string path )
		{
			StringCollection reports = new StringCollection();
			string[] dirs = Directory.GetDirectories( path );
			foreach ( string dir in dirs )
			{
				StringCollection subDirReports = GetReports( dir );
				foreach ( string f in subDirReports )
				{
					reports.Add ( f );
				}
				
			}
			string[] files = Directory.GetFiles( path, "*.rds" );
			reports.AddRange( files );
			files = Directory.GetFiles( path, "*.rdlx" );
			reports.AddRange( files );

			return reports;
			
		}


		private static int UpdateFiles()
		{
			int error = 0;
			StringCollection files = GetReports( installPath );
			foreach ( string file in files )
			{
				try
				{
					UpdateFile ( file );
				}
				catch
				{
					// A failing file does not stop the rest; failures only raise the returned
					// count.
					error ++;
				}
			}
			return error;
		}

		private static void UpdateFile ( string path )
		{
			string before = "C:\\projects\\stryker\\samples\\";
			// The trailing backslash stands in for the one ending the development path, so file
			// names after it keep their separator; one the folder already ends with is dropped.
			string after = installPath.TrimEnd('\\', '/') + @"\";


			string content = "";
			using ( FileStream fs = File.OpenRead( path ) )
			{
				using ( StreamReader sr = new StreamReader( fs ) )
				{
					content = sr.ReadToEnd();
				}
			}

			// Escaping makes the backslashes match literally, and the match ignores letter case.
			content = Regex.Replace ( content, Regex.Escape ( before ), after, RegexOptions.IgnoreCase );


			using ( StreamWriter sw = File.CreateText( path ) )
			{
				sw.Write ( content );
			}
		}
	}
}
