namespace DataDynamics.Licensing.Client.LicensingWebService {
    using System;
    using System.Xml.Serialization;
    
    

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.42")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://schemas.datadynamics.com/licensing/2007/04/licenseservice")]
    public enum WebServiceErrorCodes {
        
        /// <remarks/>
        Success,
        
        /// <remarks/>
        DatabaseError,
        
        /// <remarks/>
        InvalidUser,
        
        /// <remarks/>
        InvalidSerial,
        
        /// <remarks/>
        NoMoreLicenses,
        
        /// <remarks/>
        ErrorDuringInvocation,
        
        /// <remarks/>
        InternalWebServiceError,
        
        /// <remarks/>
        LicenseCreationError,
    }
}
