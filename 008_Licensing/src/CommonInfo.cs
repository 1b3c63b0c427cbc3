/// <summary>
/// Holds an RSA public key in the XML RSAKeyValue format, with its modulus and exponent written as
/// Base64 text.
/// </summary>
internal static class CommonInfo
{
    public const string PublicKey =
        "<RSAKeyValue>" +
        "<Modulus>44lZNqayd63dbMkYV46FJhEYNCur0/5lN47uDL2OfoR0+iVltA1+Z0fJLrHFflQBFMlRbvPwDgonMZwsoTVhmw==</Modulus>" +
        "<Exponent>AQAB</Exponent>" +
        "</RSAKeyValue>";
}
