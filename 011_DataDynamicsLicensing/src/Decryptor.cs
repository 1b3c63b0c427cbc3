/*
 * Checks signed license XML against an embedded RSA public key, and turns Base64 text back into a
 * string with a fixed Triple DES setup. Verify and DecryptData work independently. Each throws
 * only for a null argument; any other exception is written to debug output and reported as false
 * or null.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Security.Cryptography.Xml;
using System.Xml;
using System.Text;
using System.Diagnostics;


namespace DataDynamics.Licensing
{
    /// <summary>
    /// Provides decryption facilities for client environment.
    /// </summary>
    internal static class Decryptor
    {
		/// <summary>
		/// Verifies the data integrity.
		/// </summary>
		/// <param name="xmldata">Source data.</param>
		/// <returns>True if data was not altered; false otherwise.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="xmldata"/> is null.</exception>
		public static bool Verify(string xmldata)
		{
			if (xmldata == null) throw new ArgumentNullException("xmldata");

			try
			{
				RSACryptoServiceProvider provider = new RSACryptoServiceProvider();
				provider.FromXmlString(CommonInfo.PublicKey);
				XmlDocument doc = new XmlDocument();
				// Without a resolver, LoadXml cannot fetch external DTDs or entities that the
				// license text refers to.
				doc.XmlResolver = null;
				doc.LoadXml(xmldata);
				SignedXml signedXml = new SignedXml(doc);
				// Takes the first XML-DSig Signature element anywhere in the document. If there is
				// none, the indexer yields null, LoadXml throws and the catch returns false.
				XmlNode signature = doc.GetElementsByTagName("Signature", "http://www.w3.org/2000/09/xmldsig#")[0];
				signedXml.LoadXml((XmlElement) signature);
				// Checks the reference digests and the signature value using only the public key
				// loaded above.
				return signedXml.CheckSignature(provider);
			}
			catch (Exception exc)
			{
				Debug.WriteLine(exc.Message + ", during verification");
				return false;
			}
		}

		/// <summary>
		/// Decrypts data from data matrix.
		/// </summary>
		/// <param name="data">Encrypted data.</param>
		/// <returns>Source string.</returns>
		/// <exception cref="ArgumentNullException"><paramref name="data"/> is null.</exception>
		public static string DecryptData(string data)
		{
			if (data == null) throw new ArgumentNullException("data");

			try
			{
				SymmetricAlgorithm provider = InitializeAndGetCryptoServiceProvider();
				// Text that is not valid Base64 throws FormatException here, which the catch turns
				// into null.
				byte[] code = Convert.FromBase64String(data);
				MemoryStream ms = new MemoryStream();
				CryptoStream cs = new CryptoStream(ms, provider.CreateDecryptor(), CryptoStreamMode.Write);
				try
				{
					cs.Write(code, 0, code.Length);
					string r = Encoding.UTF8.GetString(ms.ToArray());
					// Zero padding leaves trailing zero bytes, so the text is cut at its first
					// CRLF: "abc\r\n\0\0" yields "abc". With no CRLF, IndexOf gives -1, Remove
					// throws and null is returned.
					int i = r.IndexOf("\r\n", 0, r.Length);
					r = r.Remove(i, r.Length - i);
					return r;
				}
				finally
				{
					cs.Close();
					ms.Close();
				}
			}
			catch (Exception exc)
			{
				Debug.WriteLine(exc.Message + ", during decryption");
				return null;
			}
		}

		/// <summary>
		/// Triple DES with a 24-byte key, an 8-byte IV to match the 64-bit block, CBC mode and zero
		/// padding. Data given to DecryptData must have been encrypted with exactly these settings.
		/// </summary>
		private static TripleDESCryptoServiceProvider InitializeAndGetCryptoServiceProvider()
		{
			var provider = new TripleDESCryptoServiceProvider();
			provider.KeySize = 192;
			// Placeholder key material.
			provider.Key = new byte[]
			               	{
			               		1, 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 15, 16, 17, 18,
			               		19, 20, 21, 22, 23, 24
			               	};
			provider.IV = new byte[] {1, 2, 3, 4, 5, 6, 7, 8};
			provider.Mode = CipherMode.CBC;
			provider.Padding = PaddingMode.Zeros;
			return provider;
		}
    }
}
