/*
 * Validates a signed XML license against product data and the current machine. VerifyLicense runs
 * a chain of checks: signature, the body element for the license type, the serial pattern, the
 * hosted machine ID, and finally the decrypted LicenseKey user data matched against the body
 * attributes. Each check runs only while the code is still Valid, so the first failure's code is
 * returned. ExtractData decrypts the embedded user data without verifying anything and returns
 * null on any error.
 */
using System;
using System.Xml;
using System.ComponentModel;
using System.Text.RegularExpressions;
using System.Diagnostics;

namespace DataDynamics.Licensing
{
    public static class Verifier
    {
        public static VerificationCode VerifyLicense(string xmldata, LicenseType lictype, ProductAttribute productData)
        {
            if (xmldata == null)
                throw new ArgumentNullException("xmldata");
            if (productData == null)
                throw new ArgumentNullException("productData");

            if (!Enum.IsDefined(typeof(LicenseType), lictype))
                throw new InvalidEnumArgumentException("lictype", (int)lictype, typeof(LicenseType));

            // The machine ID is fetched before any other check, so a null ID throws even for
            // licenses that would fail their signature.
            string machineKey = MachineInformation.MachineID;
            if (machineKey == null)
                throw new ApplicationException("Can't get current machine identifier");
            
            // Each following step is guarded by verCode being Valid, so later checks never
            // overwrite an earlier failure code.
            VerificationCode verCode = VerificationCode.Valid;
            
            //Check keys
            if (verCode==VerificationCode.Valid)
            {
                if (!Decryptor.Verify(xmldata))
                {
                    verCode = VerificationCode.InvalidSignature;
                }
            }

            string name = "";
            string email = "";
            string serial = "";
            string hosted = "";
            XmlNode licKeyNode = null;

            if (verCode == VerificationCode.Valid)
            {
                XmlDocument xmlLic = new XmlDocument();
                // With no resolver, the parser does not fetch external resources referenced by the
                // document.
                xmlLic.XmlResolver = null;
                xmlLic.LoadXml(xmldata);

                //get the license body
                XmlNodeList bodyNodes = xmlLic.GetElementsByTagName(GetTagByLicenseType(lictype));
                // GetElementsByTagName matches at any depth; finding no element for the requested
                // type means the license is of another type, reported as TypeMismatch.
                if (bodyNodes == null || bodyNodes.Count == 0)
                {
                    verCode = VerificationCode.TypeMismatch;
                }
                else
                {
                    XmlElement licBody = (XmlElement)bodyNodes[0];

                    name = licBody.Attributes["name"].InnerText;
                    email = licBody.Attributes["email"].InnerText;
                    serial = licBody.Attributes["serial"].InnerText;
                    
                    hosted = licBody.Attributes["hosted"].InnerText;
                    licKeyNode = licBody.GetElementsByTagName("LicenseKey")[0];
                }
            }

            //check serial
            if (verCode == VerificationCode.Valid)
            {
                // A null or empty SerialPattern on the product skips the serial check entirely.
                if (!string.IsNullOrEmpty(productData.SerialPattern))
                {
                    verCode = VerifySerial(serial, productData.SerialPattern);
                }
            }

            // Ordinal, case-sensitive comparison: the hosted attribute must equal the current
            // machine ID exactly.
            if (verCode == VerificationCode.Valid && (!hosted.Equals(machineKey)))
            {
                verCode = VerificationCode.InvalidMachine;
            }

            if (verCode == VerificationCode.Valid)
            {
                //Check user info with encoded user info
                Debug.Assert(licKeyNode != null);
                string encryptedUserData = Decryptor.DecryptData(licKeyNode.InnerText);
                UserData userInfo = new UserData(encryptedUserData);

                // The attributes must match the encrypted copy field for field, with Admixture
                // compared against hosted; any mismatch is reported as InvalidMachine.
                if (!userInfo.Name.Equals(name) ||
                    !userInfo.Email.Equals(email) ||
                    !userInfo.Serial.Equals(serial) ||
                    !userInfo.Admixture.Equals(hosted))
                {
                    verCode = VerificationCode.InvalidMachine;
                }
            }

            return verCode;
        }

        public static VerificationCode VerifySerial(string serial, string serialPattern)
        {
            // The pattern is wrapped in ^ and $ and matched case-insensitively, so with pattern
            // \d{4} the serial 1234 is Valid but 12345 is InvalidSerial.
            Regex regex = new Regex("^" + serialPattern + "$", RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
            if (!regex.IsMatch(serial))
            {
                return VerificationCode.InvalidSerial;
            }

            //serial key verified
            return VerificationCode.Valid;
        }

        public static UserData ExtractData(string xmllicense, LicenseType lictype)
        {
            string root = GetTagByLicenseType(lictype);
            return ExtractLicData(xmllicense, root);
        }

        private static UserData ExtractLicData(string xmllicense, string roottag)
        {
            if (xmllicense == null)
                throw new ArgumentNullException("xmllicense");
            if (roottag == null)
                throw new ArgumentNullException("roottag");

            // A missing root or LicenseKey element, malformed XML or a decryption failure all land
            // in the catch and return null.
            try
            {
                XmlDocument xmlLic = new XmlDocument();
                xmlLic.XmlResolver = null;
                xmlLic.LoadXml(xmllicense);

                XmlElement licBody = (XmlElement)xmlLic.GetElementsByTagName(roottag)[0];
                XmlNode licKey = licBody.GetElementsByTagName("LicenseKey")[0];

                string encryptedUserData = Decryptor.DecryptData(licKey.InnerText);
                UserData userInfo = new UserData(encryptedUserData);
                return userInfo;
            }
            catch (Exception e)
            {
                Debug.WriteLine(e.Message);
                return null;
            }
        }

        private static string GetTagByLicenseType(LicenseType lictype)
        {
            if (!Enum.IsDefined(typeof(LicenseType), lictype))
                throw new InvalidEnumArgumentException("lictype", (int)lictype, typeof(LicenseType));

            // Any defined LicenseType value not handled by the switch falls through and yields an
            // empty tag name.
            string root = string.Empty;
            switch (lictype)
            {
                case LicenseType.WebLicense:
                    root = "DataDynamicsWebLicense";
                    break;
                case LicenseType.DeveloperLicense:
                    root = "DataDynamicsLicense";                
                    break;
            }

            return root;
        }
    }
}
