namespace WpfApp5.com.bridelio.ws {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.42000")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Web.Services.WebServiceBindingAttribute(Name="InfoVersionAppBinding", Namespace="urn:InfoVersionApp")]
    public partial class InfoVersionApp : System.Web.Services.Protocols.SoapHttpClientProtocol {

        public InfoVersionApp() {
        }

        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("urn:InfoVersionApp#getAppVersion", RequestNamespace="urn:InfoVersionApp", ResponseNamespace="urn:InfoVersionApp", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string getAppVersion(int idApp, int idIdio) {
            object[] results = this.Invoke("getAppVersion", new object[] {
                        idApp,
                        idIdio});
            return ((string)(results[0]));
        }
    }
}
