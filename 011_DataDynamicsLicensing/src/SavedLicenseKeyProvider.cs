/*
 * Looks for a saved license key by asking the LicenseContext about each companion license assembly
 * found beside the modules loaded in this process. It returns the first non-null key, or null. A
 * lazily created singleton holds the list of candidate file paths, which the enumerator's Reset
 * rebuilds, and each read of Current loads the assembly from that path.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.ComponentModel;

namespace DataDynamics.Licensing
{
	/// <summary>
	/// Provides Saved License Key for client environment.
	/// </summary>
	public sealed class SavedLicenseKeyProvider
	{
		/// <summary>
		/// Suffix of the dll containing the saved license key.
		/// </summary>
		public const string ResultDllSuffix = ".DataDynamics.Licenses.dll";

		/// <summary>
		/// Private constructor.
		/// </summary>
		private SavedLicenseKeyProvider()
		{
		}

		/// <summary>
		/// Gets saved license key
		/// </summary>
		/// <param name="context">License context.</param>
		/// <param name="type">Type param.</param>
		/// <returns>Saved license key.</returns>
		public static string GetSavedLicenseKey(LicenseContext context, Type type)
		{
			var assembliesCollectionEnumerator = AssembliesCollection.GetEnumerator();
			// Reset must come before MoveNext. It sets the index to -1 and fills the key-file
			// list, which is null until then, so MoveNext would fail without it.
			assembliesCollectionEnumerator.Reset();
			string savedLicenseKey = null;
			while(assembliesCollectionEnumerator.MoveNext())
			{
				var assembly = assembliesCollectionEnumerator.Current;
				savedLicenseKey = context.GetSavedLicenseKey(type, assembly);
				if (savedLicenseKey != null)
					break;
			}
			return savedLicenseKey;
		}

		#region Nested Types.

		private sealed class AssembliesCollection
		{
			private static AssembliesCollection _instance;

			private AssembliesCollection()
			{
			}

			private static AssembliesCollection Instance
			{
				get
				{
					if (_instance == null)
						_instance = new AssembliesCollection();
					return _instance;
				}
			}

			private List<string> _keyFiles;

			private void Reset()
			{
				var modules = Process.GetCurrentProcess().Modules;
				_keyFiles = new List<string>();
				foreach (ProcessModule module in modules)
				{
					// Module C:\App\Foo.dll gives the candidate
					// C:\App\Foo.dll.DataDynamics.Licenses.dll. Only candidates that exist on disk
					// are kept.
					var fileName = Path.GetFileName(module.FileName) + ResultDllSuffix;
					var fileToCheck = Path.Combine(Path.GetDirectoryName(module.FileName), fileName);

					if (!File.Exists(fileToCheck))
						continue;

					_keyFiles.Add(fileToCheck);
				}
			}

			sealed class LicenseAssemblyEnumerator : IEnumerator<Assembly>
			{
				private int _index = 0;

				public void Dispose()
				{
				}

				public void Reset()
				{
					_index = -1;
					Instance.Reset();
				}

				public Assembly Current
				{
					get { return Assembly.LoadFrom(Instance._keyFiles[_index]); }
				}

				object System.Collections.IEnumerator.Current
				{
					get { return Instance._keyFiles[_index]; }
				}

				public bool MoveNext()
				{
					_index++;
					// With no key files the first call returns false, so the loop ends and the key
					// stays null.
					return Instance._keyFiles.Count > _index;
				}
			}

			public static IEnumerator<Assembly> GetEnumerator()
			{
				return new LicenseAssemblyEnumerator();
			}
		}

		#endregion
	}
}
