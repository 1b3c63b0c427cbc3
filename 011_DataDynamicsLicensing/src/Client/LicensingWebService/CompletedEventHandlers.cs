#pragma warning disable 1591

namespace DataDynamics.Licensing.Client.LicensingWebService {
    using System.Xml.Serialization;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void GetDeveloperLicenseCompletedEventHandler(object sender, GetDeveloperLicenseCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    public delegate void GetWebServerLicenseCompletedEventHandler(object sender, GetWebServerLicenseCompletedEventArgs e);
}
