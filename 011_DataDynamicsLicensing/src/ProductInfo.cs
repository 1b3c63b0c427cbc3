/*
 * Reads the ApplicationShortName and SerialPattern appSettings once, in the static constructor on
 * first use; a missing key leaves its property null.
 */
using System.Configuration;

internal static class ProductInfo
{
    static ProductInfo()
    {
        _appShortName = ConfigurationManager.AppSettings["ApplicationShortName"];
        _serialPattern = ConfigurationManager.AppSettings["SerialPattern"];
    }

    public static string ApplicationShortName
    {
        get { return _appShortName; }
    }

    public static string SerialPattern
    {
        get { return _serialPattern; }
    }

    private static readonly string _appShortName;
    private static readonly string _serialPattern;
}
