namespace DataDynamics.Licensing.Client.LicensingWebService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="LicenseServiceSoap", Namespace="http://schemas.example/licensing/2007/04/licenseservice")]
    public class LicenseService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetDeveloperLicenseOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWebServerLicenseOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;

        /// <remarks/>
        public LicenseService() {
            this.Url = "http://licensing.example/Service.asmx";
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        /// <remarks/>
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        /// <remarks/>
        public event GetDeveloperLicenseCompletedEventHandler GetDeveloperLicenseCompleted;
        
        /// <remarks/>
        public event GetWebServerLicenseCompletedEventHandler GetWebServerLicenseCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.example/licensing/2007/04/licenseservice/GetDeveloperLicense" +
            "", RequestNamespace="http://schemas.example/licensing/2007/04/licenseservice", ResponseNamespace="http://schemas.example/licensing/2007/04/licenseservice", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WebServiceErrorCodes GetDeveloperLicense(string data, ref string license) {
            object[] results = this.Invoke("GetDeveloperLicense", new object[] {
                        data,
                        license});
            license = ((string)(results[1]));
            return ((WebServiceErrorCodes)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetDeveloperLicense(string data, string license, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetDeveloperLicense", new object[] {
                        data,
                        license}, callback, asyncState);
        }
        
        /// <remarks/>
        public WebServiceErrorCodes EndGetDeveloperLicense(System.IAsyncResult asyncResult, out string license) {
            object[] results = this.EndInvoke(asyncResult);
            license = ((string)(results[1]));
            return ((WebServiceErrorCodes)(results[0]));
        }
        
        /// <remarks/>
        public void GetDeveloperLicenseAsync(string data, string license) {
            this.GetDeveloperLicenseAsync(data, license, null);
        }
        
        /// <remarks/>
        public void GetDeveloperLicenseAsync(string data, string license, object userState) {
            if ((this.GetDeveloperLicenseOperationCompleted == null)) {
                this.GetDeveloperLicenseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDeveloperLicenseOperationCompleted);
            }
            this.InvokeAsync("GetDeveloperLicense", new object[] {
                        data,
                        license}, this.GetDeveloperLicenseOperationCompleted, userState);
        }
        
        private void OnGetDeveloperLicenseOperationCompleted(object arg) {
            if ((this.GetDeveloperLicenseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDeveloperLicenseCompleted(this, new GetDeveloperLicenseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://schemas.example/licensing/2007/04/licenseservice/GetWebServerLicense" +
            "", RequestNamespace="http://schemas.example/licensing/2007/04/licenseservice", ResponseNamespace="http://schemas.example/licensing/2007/04/licenseservice", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public WebServiceErrorCodes GetWebServerLicense(string data, ref string weblicense) {
            object[] results = this.Invoke("GetWebServerLicense", new object[] {
                        data,
                        weblicense});
            weblicense = ((string)(results[1]));
            return ((WebServiceErrorCodes)(results[0]));
        }
        
        /// <remarks/>
        public System.IAsyncResult BeginGetWebServerLicense(string data, string weblicense, System.AsyncCallback callback, object asyncState) {
            return this.BeginInvoke("GetWebServerLicense", new object[] {
                        data,
                        weblicense}, callback, asyncState);
        }
        
        /// <remarks/>
        public WebServiceErrorCodes EndGetWebServerLicense(System.IAsyncResult asyncResult, out string weblicense) {
            object[] results = this.EndInvoke(asyncResult);
            weblicense = ((string)(results[1]));
            return ((WebServiceErrorCodes)(results[0]));
        }
        
        /// <remarks/>
        public void GetWebServerLicenseAsync(string data, string weblicense) {
            this.GetWebServerLicenseAsync(data, weblicense, null);
        }
        
        /// <remarks/>
        public void GetWebServerLicenseAsync(string data, string weblicense, object userState) {
            if ((this.GetWebServerLicenseOperationCompleted == null)) {
                this.GetWebServerLicenseOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWebServerLicenseOperationCompleted);
            }
            this.InvokeAsync("GetWebServerLicense", new object[] {
                        data,
                        weblicense}, this.GetWebServerLicenseOperationCompleted, userState);
        }
        
        private void OnGetWebServerLicenseOperationCompleted(object arg) {
            if ((this.GetWebServerLicenseCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWebServerLicenseCompleted(this, new GetWebServerLicenseCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        public new void CancelAsync(object userState) {
            base.CancelAsync(userState);
        }
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetDeveloperLicenseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetDeveloperLicenseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public WebServiceErrorCodes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WebServiceErrorCodes)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public string license {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.42")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class GetWebServerLicenseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetWebServerLicenseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public WebServiceErrorCodes Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((WebServiceErrorCodes)(this.results[0]));
            }
        }
        
        /// <remarks/>
        public string weblicense {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[1]));
            }
        }
    }
}
#pragma warning restore 1591
