/*
 * Resolves a DDLicense for a component type under the .NET LicenseManager model. GetLicense reads
 * the type's ProductAttribute and takes either the web path or the Winform path. Both paths first
 * try a runtime key saved in the context, or one from SavedLicenseKeyProvider, and then fall back
 * to the developer license data. When that developer license verifies, it is stored base64-encoded
 * in the context so a later runtime lookup can find it. Any exception along the way produces a
 * NotLicensed license instead of propagating.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Diagnostics;

namespace DataDynamics.Licensing
{
    public sealed class DDLicenseProvider : LicenseProvider
    {
        private string WebLicensePath
        {
            // Composite format string whose {0} is the product Name; for a product named Grid the
            // path becomes ~/DataDynamicsLicenses/license-Grid.xml.
            get { return "~/DataDynamicsLicenses/license-{0}.xml"; }
        }

        public override License GetLicense(LicenseContext context, Type type, object instance, bool allowExceptions)
        {
            DDLicense result = null;

            try
            {
                // With a null context no lookup happens and the method returns null rather than a
                // NotLicensed license.
                if (context != null)
                {
                    ProductAttribute productInfo = GetProductAttribute(type);
                    if (productInfo.RequiresWebLicense)
                    {
                        result = GetWebLicense(context, type);
                    }
                    else
                    {
                        result = GetWinformLicense(context, type);
                    }
                }

                return result;
            }
            catch (Exception e)
            {
                // This also catches the exception GetProductAttribute throws when the type lacks
                // ProductAttribute, so such types come back NotLicensed.
                Debug.WriteLine(e.Message);
                return new DDLicense(string.Empty, LicenseLevel.NotLicensed);
            }
        }

        private DDLicense GetWebLicense(LicenseContext context, Type type)
        {
            DDLicense result = null;

            // The web license file is only read at runtime; in design mode control goes straight
            // to the developer license below.
            if (context.UsageMode == LicenseUsageMode.Runtime)
            {
                result = GetRuntimeLicense(context, type);

                if (result == null)
                {
                    ProductAttribute productInfo = GetProductAttribute(type);
                    string path = string.Format(WebLicensePath, productInfo.Name);

                    string license = LicenseManager.GetWebLicenseData(path);
                    if (license != null && Verifier.VerifyLicense(license, LicenseType.WebLicense, productInfo) == VerificationCode.Valid)
                    {
                        result = new DDLicense(license, LicenseLevel.Licensed);
                    }
                }
            }

            if (result == null)
            {
                // Reached at design time, or at runtime when neither a saved key nor a verified
                // web license file was found.
                result = GetDesignTimeLicense(context, type);
            }

            return result;
        }

        private DDLicense GetWinformLicense(LicenseContext context, Type type)
        {
            DDLicense result = GetRuntimeLicense(context, type);
            if (result == null)
            {
                result = GetDesignTimeLicense(context, type);
            }

            return result;
        }

        private static DDLicense GetDesignTimeLicense(LicenseContext context, Type controltype)
        {
            if (context == null)
                throw new ArgumentNullException("context");
            if (controltype == null)
                throw new ArgumentNullException("controltype");

            ProductAttribute productInfo = GetProductAttribute(controltype);

            string license = LicenseManager.GetLicenseData(productInfo.Name);
            if (license != null && Verifier.VerifyLicense(license, LicenseType.DeveloperLicense, productInfo) == VerificationCode.Valid)
            {
                // Stored base64-encoded because GetRuntimeLicense decodes the saved key with
                // StringUtils.FromBase64 before verifying it.
                string key = StringUtils.ToBase64(license);
                context.SetSavedLicenseKey(controltype, key);

                return new DDLicense(license, LicenseLevel.Licensed);
            }
            else
            {
                return new DDLicense(string.Empty, LicenseLevel.NotLicensed);
            }
        }

        private DDLicense GetRuntimeLicense(LicenseContext context, Type type)
        {
            DDLicense license = null;

            if (context.UsageMode == LicenseUsageMode.Runtime)
            {
                string licenseKey = context.GetSavedLicenseKey(type, null);
                string decodedLicenseKey = StringUtils.FromBase64(licenseKey);

                // When the context yields nothing decodable, the key is requested from
                // SavedLicenseKeyProvider instead.
                if (decodedLicenseKey == null)
                {
                    decodedLicenseKey = SavedLicenseKeyProvider.GetSavedLicenseKey(context, type);
                }

                // Both an empty key and a failed Decryptor check leave the result null, which
                // signals callers to fall back to the design-time lookup.
                if (!string.IsNullOrEmpty(decodedLicenseKey) && Decryptor.Verify(decodedLicenseKey))
                {
                    license = new DDLicense(decodedLicenseKey, LicenseLevel.Licensed);
                }
            }

            return license;
        }

        private static ProductAttribute GetProductAttribute(Type controltype)
        {
            // Passing true also picks up the attribute when it is declared on a base class; if
            // several are returned, only the first is used.
            object[] attributes = controltype.GetCustomAttributes(typeof (ProductAttribute), true);
            if (attributes.Length == 0)
                throw new Exception("ProductAttribute not found at attributes collection.");
            return (ProductAttribute) attributes[0];
        }
    }
}
