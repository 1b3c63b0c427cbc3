using System;

/// <summary>
/// Holds the RSA public key that Decryptor.Verify checks license signatures against. Only the
/// public part is present, so licenses can be verified here but not signed.
/// </summary>
internal static class CommonInfo
{
	/// <summary>
	/// Replacing this key makes every license signed with the old matching private key fail
	/// verification and report InvalidSignature.
	/// </summary>
	public const string PublicKey =
		"<RSAKeyValue><Modulus>44lZNqayd63dbMkYV46FJhEYNCur0/5lN47uDL2OfoR0+iVltA1+Z0fJLrHFflQBFMlRbvPwDgonMZwsoTVhmw==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";
}

namespace DataDynamics.Licensing
{
	/// <summary>
	/// Provides types of error codes which explains why the licnese cannot be checked.
	/// </summary>
	public enum LicensingError
	{
		/// <summary>
		/// No error at all.
		/// </summary>
		None,

		/// <summary>
		/// License is not present.
		/// </summary>
		LicenseIsNotPresent,

		/// <summary>
		/// Generic error.
		/// </summary>
		GenericError,

		/// <summary>
		/// Dot Net security error.
		/// </summary>
		SecurityError,

		/// <summary>
		/// Signature of the file does not match the actual data.
		/// </summary>
		InvalidSignature
	}

	/// <summary>
	/// Type of a license to install.
	/// </summary>
	public enum LicenseType
	{
		/// <summary>
		/// Specifies that this license is for developer
		/// </summary>
		DeveloperLicense,

		/// <summary>
		/// Specifieds that this license is for a web server
		/// </summary>
		WebLicense
	}

	/// <summary>
	/// Verification code that provides amplifications on errors.
	/// </summary>
	public enum VerificationCode
	{
		Valid,
		InvalidSignature,
		InvalidSerial,
		InvalidMachine,
		TypeMismatch
	}

	/// <summary>
	/// Specifies the license level : if installed licene is valid then - licensed; not licensed - otherwise.
	/// </summary>
	public enum LicenseLevel
	{
		/// <summary>
		/// No valid license present.
		/// </summary>
		NotLicensed,
		/// <summary>
		/// License installed and valid.
		/// </summary>
		Licensed
	}
}
