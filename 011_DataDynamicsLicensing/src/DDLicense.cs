/*
 * Carries a license key string and a LicenseLevel; the constructor rejects any level not defined
 * in the enum, and Dispose clears the key, so LicenseKey returns null after disposal.
 */
using System.ComponentModel;

namespace DataDynamics.Licensing
{
	public sealed class DDLicense : License
	{
	    private string _licenseKey;
		private readonly LicenseLevel _licenseLevel;

		internal DDLicense(string licenseData, LicenseLevel level)
		{
			_licenseKey = licenseData;

			if (!System.Enum.IsDefined(typeof (LicenseLevel), level))
				throw new InvalidEnumArgumentException("level", (int) level, typeof (LicenseLevel));
			
			_licenseLevel = level;
		}

		public override string LicenseKey
		{
			get { return _licenseKey; }
		}

		public LicenseLevel Level
		{
			get { return _licenseLevel; }
		}

		public override void Dispose()
		{
            _licenseKey = null;
		}
	}
}
