// Client proxy of the Employer of Excellence registration web service (the program's own
// generated-style proxy; its address comes from appSetting ExcellenceServiceUrl, this machine
// by default).
namespace Calrinix.EofE {
    using System.Configuration;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ExcellenceServiceSoap", Namespace="http://tempuri.org/")]
    public partial class ExcellenceService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public ExcellenceService() {
            this.Url = ConfigurationManager.AppSettings["ExcellenceServiceUrl"] ?? "http://127.0.0.1/ExcellenceService.asmx";
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RegisterForScheme", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RegisterForScheme(WebExcellenceData data) {
            object[] results = this.Invoke("RegisterForScheme", new object[] {
                        data});
            return ((bool)(results[0]));
        }
    }
    
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class WebExcellenceData {
        public string ClientID;
        public string Status;
        public System.DateTime DateApplied;
        public System.DateTime DateAccepted;
        public string CompanyName;
        public string ContactName;
        public string Phone;
        public string Email;
        public int Employees;
        public int WithoutContracts;
        public int WithoutAppraisalScheduled;
        public int StartersWithoutProcess;
        public bool CertifyUpdates;
    }
}
