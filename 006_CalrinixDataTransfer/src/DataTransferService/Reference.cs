#pragma warning disable 1591

namespace Calrinix.DataTransfer.DataTransferService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    // The service address comes from the setting Calrinix_DataTransfer_DataTransferService_Listener
    // (applicationSettings of the program's .config file).
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ListenerSoap", Namespace="http://websvc.example/DataTransfer")]
    public partial class Listener : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public Listener() {
            this.Url = global::Calrinix.DataTransfer.Properties.Settings.Default.Calrinix_DataTransfer_DataTransferService_Listener;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://websvc.example/DataTransfer/SendToCalrinix", RequestNamespace="http://websvc.example/DataTransfer", ResponseNamespace="http://websvc.example/DataTransfer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SendToCalrinix(Credentials credentials, ClientData clientData, CalrinixDataTransferType transferType, System.Guid transferGuid, string xmlData) {
            this.Invoke("SendToCalrinix", new object[] {
                        credentials,
                        clientData,
                        transferType,
                        transferGuid,
                        xmlData});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://websvc.example/DataTransfer/LogTransferEnd", RequestNamespace="http://websvc.example/DataTransfer", ResponseNamespace="http://websvc.example/DataTransfer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void LogTransferEnd(Credentials credentials, System.Guid transferGuid) {
            this.Invoke("LogTransferEnd", new object[] {
                        credentials,
                        transferGuid});
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://websvc.example/DataTransfer/GetFileDownloadList", RequestNamespace="http://websvc.example/DataTransfer", ResponseNamespace="http://websvc.example/DataTransfer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public Download[] GetFileDownloadList(Credentials credentials, ClientData clientData, CalrinixDataTransferType transferType, System.Guid transferGuid) {
            object[] results = this.Invoke("GetFileDownloadList", new object[] {
                        credentials,
                        clientData,
                        transferType,
                        transferGuid});
            return ((Download[])(results[0]));
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://websvc.example/DataTransfer/GetFile", RequestNamespace="http://websvc.example/DataTransfer", ResponseNamespace="http://websvc.example/DataTransfer", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetFile(Credentials credentials, ClientData clientData, Download download, System.Guid transferGuid) {
            object[] results = this.Invoke("GetFile", new object[] {
                        credentials,
                        clientData,
                        download,
                        transferGuid});
            return ((byte[])(results[0]));
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://websvc.example/DataTransfer")]
    public partial class Credentials {
        
        private string clientIDField;
        
        private int clientValidationCodeField;
        
        private System.Guid serviceSecurityKeyField;
        
        /// <remarks/>
        public string ClientID {
            get {
                return this.clientIDField;
            }
            set {
                this.clientIDField = value;
            }
        }
        
        /// <remarks/>
        public int ClientValidationCode {
            get {
                return this.clientValidationCodeField;
            }
            set {
                this.clientValidationCodeField = value;
            }
        }
        
        /// <remarks/>
        public System.Guid ServiceSecurityKey {
            get {
                return this.serviceSecurityKeyField;
            }
            set {
                this.serviceSecurityKeyField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://websvc.example/DataTransfer")]
    public partial class ClientData {
        
        private string computerNameField;
        
        private string windowsLogonNameField;
        
        /// <remarks/>
        public string ComputerName {
            get {
                return this.computerNameField;
            }
            set {
                this.computerNameField = value;
            }
        }
        
        /// <remarks/>
        public string WindowsLogonName {
            get {
                return this.windowsLogonNameField;
            }
            set {
                this.windowsLogonNameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://websvc.example/DataTransfer")]
    public partial class Download {
        
        private string filenameField;
        
        private long bytesField;
        
        private DownloadType downloadTypeField;
        
        private string targetPathField;
        
        private System.DateTime modifiedUtcField;
        
        /// <remarks/>
        public string Filename {
            get {
                return this.filenameField;
            }
            set {
                this.filenameField = value;
            }
        }
        
        /// <remarks/>
        public long Bytes {
            get {
                return this.bytesField;
            }
            set {
                this.bytesField = value;
            }
        }
        
        /// <remarks/>
        public DownloadType DownloadType {
            get {
                return this.downloadTypeField;
            }
            set {
                this.downloadTypeField = value;
            }
        }
        
        /// <remarks/>
        public string TargetPath {
            get {
                return this.targetPathField;
            }
            set {
                this.targetPathField = value;
            }
        }
        
        /// <remarks/>
        public System.DateTime ModifiedUtc {
            get {
                return this.modifiedUtcField;
            }
            set {
                this.modifiedUtcField = value;
            }
        }
    }
    
    /// <remarks/>
    // Where a downloaded file is saved: the stationery folder, the risk assessments folder, its
    // xml folder, or (Other) the program's folder.
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://websvc.example/DataTransfer")]
    public enum DownloadType {
        
        /// <remarks/>
        StationeryPack,
        
        /// <remarks/>
        GRA,
        
        /// <remarks/>
        EHSManifest,
        
        /// <remarks/>
        Other,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3082")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://websvc.example/DataTransfer")]
    public enum CalrinixDataTransferType {
        
        /// <remarks/>
        CalrinixDefault,
        
        /// <remarks/>
        StationeryPackDownloads,
        
        /// <remarks/>
        GRATemplateDownload,
    }
}

#pragma warning restore 1591
