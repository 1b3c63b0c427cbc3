/*
 * Converts text to and from Base64 over its UTF-8 bytes, so ToBase64 followed by FromBase64
 * returns the original string. Null input gives null both ways, and FromBase64 also returns null
 * for malformed Base64.
 */
using System;
using System.Diagnostics;

namespace DataDynamics.Licensing
{
    internal static class StringUtils
    {
        public static string FromBase64(string base64encoded)
        {
            if (base64encoded == null) return null;
            try
            {
                var bytes = Convert.FromBase64String(base64encoded);
                return System.Text.Encoding.UTF8.GetString(bytes);
            }
            catch (FormatException exc)
            {
                Debug.WriteLine(exc.Message);
                return null;
            }
        }

        public static string ToBase64(string text)
        {
            if (text == null) return null;
            var bytes = System.Text.Encoding.UTF8.GetBytes(text);
            return Convert.ToBase64String(bytes);
        }
    }
}
