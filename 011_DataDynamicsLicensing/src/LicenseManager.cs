using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Security;
using System.Xml;
using System.Text;

namespace DataDynamics.Licensing
{
    /// <summary>
	/// Provides license management facilities : license installation, removing.
    /// </summary>
    public sealed class LicenseManager
    {
        #region Nested Types.

		/// <summary>
		/// CurrentUser stores under the per-user ApplicationData folder. AllUsers stores under
		/// CommonApplicationData.
		/// </summary>
		public enum UserType
		{
			CurrentUser, AllUsers
		}

		#endregion

		#region Constants.

		/// <summary>
		/// Name of the license file.
		/// </summary>
		private const string LicenseFileName = @"license.xml";

		/// <summary>
		/// Name of the System.Web assembly.
		/// </summary>
		private const string WebAssemblyFullName
			= "System.Web, Version=2.0.0.0, Culture=neutral, PublicKeyToken=b03f5f7f11d50a3a";

		#endregion

		#region Constructor

		private LicenseManager()
		{
		}

		#endregion

		#region Public Stuff

		/// <summary>
		/// Installs the license for the current user from signed xml data.
		/// </summary>
		/// <param name="xmldata">Signed xml license data.</param>
		/// <param name="productName">Name of the product.</param>
		/// <returns>Error code.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="xmldata"/> is null.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="productName"/> is null.</exception>
		public static LicensingError Install(string xmldata, string productName)
		{
			return Install(xmldata, productName, UserType.CurrentUser);
		}

		/// <summary>
		/// Installs the license for the specified users from signed xml data.
		/// </summary>
		/// <param name="xmldata">Signed xml license data.</param>
		/// <param name="productName">Name of the product.</param>
		/// <param name="userType">Users the license is installed for.</param>
		/// <returns>Error code.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="xmldata"/> is null.</exception>
		/// <exception cref="ArgumentNullException"><paramref name="productName"/> is null.</exception>
		public static LicensingError Install(string xmldata, string productName, UserType userType)
		{
			// Null arguments throw. Every other failure comes back as a LicensingError code.
			if (xmldata == null) throw new ArgumentNullException("xmldata");
			if (productName == null) throw new ArgumentNullException("productName");

			try
			{
				// The signature is verified before anything touches disk, so unverified data is
				// never written.
				bool verified = Decryptor.Verify(xmldata);

				if (!verified)
					return LicensingError.InvalidSignature;

				// Example for product "Foo": <ApplicationData>\Data Dynamics\Foo\license.xml.
				var fileName = userType == UserType.CurrentUser ? GetLicenseFileName(productName) : GetCommonLicenseFileName(productName);
				var directoryPath = Path.GetDirectoryName(fileName);

				#region Ready the file for the license.

				//Make sure the file does not already exist, it might be locked otherwise.
				if (File.Exists(directoryPath))
				{
					// A plain file occupying the directory path is removed so the directory can be
					// created there.
					File.Delete(directoryPath);
				}
				
				//Make sure that the directory where we are going to save the license file exists.
				if (!Directory.Exists(Path.GetFullPath(directoryPath)))
				{
					Directory.CreateDirectory(Path.GetFullPath(directoryPath));
				}

				//Encode the txt content to store in file
				var encrypted = StringUtils.ToBase64(xmldata);
				// File.Create overwrites an existing license file at this path.
				var file = File.Create(fileName);
				#endregion

				#region write into XML File

				// The stored text is only Base64 of the signed XML. GetLicenseData expects exactly
				// this layout: an XML declaration, then one LicenseData element with no whitespace
				// between them.
				var writer = new XmlTextWriter(file, Encoding.Default);
				//wirte all txt into it
				writer.WriteStartDocument();
				writer.WriteStartElement("LicenseData");
				writer.WriteString(encrypted);
				writer.WriteEndElement();
				writer.WriteEndDocument();
				writer.Flush();
				writer.Close();
				file.Close();

				#endregion
				return LicensingError.None;
			}
			catch (SecurityException exc)
			{
				Debug.WriteLine(exc.Message);
				// A SecurityException is reported separately from other failures so callers can
				// tell permission problems apart.
				return LicensingError.SecurityError;
			}
			catch (Exception exc)
			{
				Debug.WriteLine(exc.Message);
				return LicensingError.GenericError;
			}
		}

        /// <summary>
        /// The product name goes into the path unchanged.
        /// </summary>
        private static string GetLicenseFileName(string productName, string applicationDataPath)
        {
            var subFolder = string.Format(@"Data Dynamics\{0}", productName);
            var fullAppDataFolder = Path.Combine(applicationDataPath, subFolder);
            var diskFileName = Path.Combine(fullAppDataFolder, LicenseFileName);
            return diskFileName;
        }

	    private static string GetLicenseFileName(string productName)
		{
            return GetLicenseFileName(productName, Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData));
		}

	    private static string GetCommonLicenseFileName(string productName)
	    {
	        return GetLicenseFileName(productName, Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData));
	    }

        /// <summary>
        /// The order matters: the per-user file is listed before the all-users one, and readers
        /// take the first that exists.
        /// </summary>
        private static string[] GetLicenseFileNames(string productName)
        {
            return new[] {
                GetLicenseFileName(productName),
                GetCommonLicenseFileName(productName)};
        }

		/// <summary>
		/// Removes license for the product.
		/// </summary>
		/// <param name="productName">Name of the product.</param>
		/// <exception cref="ArgumentNullException"><paramref name="productName"/> is null.</exception>
		public static void UnInstall(string productName)
		{
			if (productName == null) throw new ArgumentNullException("productName");

            string licenseFilePath;
            
            // Both locations are cleared whichever user type the license was installed for. A
            // missing file is simply skipped.
            foreach(var fileName in GetLicenseFileNames(productName))
            {
                licenseFilePath = fileName;
                if (File.Exists(licenseFilePath))
                {
                    File.Delete(licenseFilePath);
                }
            }
		}

		/// <summary>
		/// Gets license data for the product.
		/// </summary>
		/// <param name="productName">Name of the product.</param>
		/// <returns>Decrypted xml data.</returns>
		public static string GetLicenseData(string productName)
		{
			// Unlike the other methods, an empty name also throws ArgumentNullException here.
			if (string.IsNullOrEmpty(productName)) throw new ArgumentNullException("productName");
			string licenseFilePath = string.Empty;
            
            string resolvedFileName;
            // The per-user license shadows the all-users license when both exist.
            foreach(var fileName in GetLicenseFileNames(productName)) {
                resolvedFileName = fileName;
                if (!File.Exists(resolvedFileName))
                    Debug.WriteLine(string.Format("File '{0}' not found.", resolvedFileName));
                else {
                    licenseFilePath = resolvedFileName;
                    break;
                }
            }
            if (string.IsNullOrEmpty(licenseFilePath))
				return null;

			XmlTextReader reader = new XmlTextReader(licenseFilePath);
			reader.DtdProcessing = DtdProcessing.Prohibit;
			reader.XmlResolver = null;

			// The first Read consumes the XML declaration written by Install. A file without one
			// leaves the reader on the wrong node.
			try
			{
				// Move to our data.
				if (!reader.Read())
				{
					Debug.WriteLine("No xml tag found.");
					return null;
				}

				// The second Read must land on LicenseData. Any whitespace or other node before it
				// makes this lookup fail.
				if (!reader.Read())
				{
					Debug.WriteLine("LicenseData tag expected.");
					return null;
				}

				if (reader.LocalName != "LicenseData")
				{
					Debug.WriteLine("No LicenseData tag found.");
					return null;
				}

				// Get license key.
				string encrypted = reader.ReadString();
				// The content is decoded from Base64, not decrypted. Malformed Base64 also yields
				// null, so every failure reaches the caller as null.
				if (encrypted == null || encrypted.Length == 0)
				{
					Debug.WriteLine("No value for license found.");
					return null;
				}
				// Decrypt license key.
				return StringUtils.FromBase64(encrypted);
			}
			catch (XmlException exc)
			{
				Debug.WriteLine(string.Format("Error obtaining license information : {0}", exc));
				return null;
			}
			finally
			{
				reader.Close();
			}
		}

		/// <summary>
		/// Gets web license data for the application.
		/// </summary>
		/// <returns>Xml data.</returns>
		public static string GetWebLicenseData(string relativepath)
		{
			// The file is returned as raw text, with no Base64 decoding, unlike GetLicenseData.
			if (relativepath == null) throw new ArgumentNullException("relativepath");

			string licenseFilePath = MapVirtualPath(relativepath);

			if (!File.Exists(licenseFilePath))
				return null; // invalid license.

			try
			{
				using (StreamReader sr = File.OpenText(licenseFilePath))
				{
					return sr.ReadToEnd();
				}
			}
			catch (System.IO.IOException exc)
			{
				throw new System.IO.IOException("Unable to read web license file.", exc);
			}
		}

		/// <summary>
		/// Maps the virtual path through reflection.
		/// </summary>
		/// <param name="virtualPath">The virtual path to be mapped.</param>
		/// <returns>Path in file system corresponding to the <paramref name="virtualPath"/>.</returns>
		private static string MapVirtualPath(string virtualPath)
		{
			// System.Web is loaded by reflection, so this assembly needs no compile-time reference
			// to it.
			Assembly webAssembly = Assembly.Load(WebAssemblyFullName);
			Type httpContext = webAssembly.GetType("System.Web.HttpContext");
			PropertyInfo contextProperty = httpContext.GetProperty("Current");
			object current = contextProperty.GetValue(null, null);
			PropertyInfo serverProperty = httpContext.GetProperty("Server");
			// Outside an HTTP request HttpContext.Current is null, and reading Server on it
			// throws.
			object server = serverProperty.GetValue(current, null);
			Type type = server.GetType();
			MethodInfo method = type.GetMethod("MapPath");
			string path = (string)method.Invoke(server, new object[] { virtualPath });
			return path;
		}

        #endregion
    }
}
