/*
 * Converts text to and from Base64 through its UTF-8 bytes, so FromBase64 undoes ToBase64 for
 * well-formed text. Both methods return null for null input.
 */
using System;
using System.Diagnostics;
using System.Text;

namespace DataDynamics.Licensing
{
    internal static class StringUtils
    {
        #region Public Static Methods

        public static string FromBase64(string base64encoded)
        {
            if (null == base64encoded) return null;

            try
            {
                byte[] bytes = Convert.FromBase64String(base64encoded);
                return Encoding.UTF8.GetString(bytes);
            }
            catch (FormatException ex)
            {
                // Only malformed Base64 is caught and turned into null. Other exceptions still
                // reach the caller.
                Debug.WriteLine(ex.Message);
                return null;
            }
        }

        public static string ToBase64(string text)
        {
            if (null == text) return null;

            byte[] bytes = Encoding.UTF8.GetBytes(text);
            // For example, "AB" becomes the bytes 0x41 0x42, which encode to "QUI=".
            return Convert.ToBase64String(bytes);
        }

        #endregion
    }
}
