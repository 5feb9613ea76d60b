namespace Calrinix.Data.AbsenceSafe.Websvc {
    /// <comentario/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    public delegate void GetAbsenceSafeDataCompletedEventHandler(object sender, GetAbsenceSafeDataCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    public delegate void GetInvalidCredentialsTextCompletedEventHandler(object sender, GetInvalidCredentialsTextCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    public delegate void GetTextCompletedEventHandler(object sender, GetTextCompletedEventArgs e);
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    public delegate void TextIDsCompletedEventHandler(object sender, TextIDsCompletedEventArgs e);
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="AbsenceSafeServiceSoap", Namespace="http://tempuri.org/")]
    public partial class AbsenceSafeService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetAbsenceSafeDataOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetInvalidCredentialsTextOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetTextOperationCompleted;
        
        private System.Threading.SendOrPostCallback TextIDsOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public AbsenceSafeService() {
            this.Url = global::Calrinix.Data.Properties.Settings.Default.Calrinix_Data_AbsenceSafe_Websvc_AbsenceSafeService;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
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
        public event GetAbsenceSafeDataCompletedEventHandler GetAbsenceSafeDataCompleted;
        
        /// <remarks/>
        public event GetInvalidCredentialsTextCompletedEventHandler GetInvalidCredentialsTextCompleted;
        
        /// <remarks/>
        public event GetTextCompletedEventHandler GetTextCompleted;
        
        /// <remarks/>
        public event TextIDsCompletedEventHandler TextIDsCompleted;
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAbsenceSafeData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetAbsenceSafeData(string clientID, string password) {
            object[] results = this.Invoke("GetAbsenceSafeData", new object[] {
                        clientID,
                        password});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetAbsenceSafeDataAsync(string clientID, string password) {
            this.GetAbsenceSafeDataAsync(clientID, password, null);
        }
        
        /// <remarks/>
        public void GetAbsenceSafeDataAsync(string clientID, string password, object userState) {
            if ((this.GetAbsenceSafeDataOperationCompleted == null)) {
                this.GetAbsenceSafeDataOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetAbsenceSafeDataOperationCompleted);
            }
            this.InvokeAsync("GetAbsenceSafeData", new object[] {
                        clientID,
                        password}, this.GetAbsenceSafeDataOperationCompleted, userState);
        }
        
        private void OnGetAbsenceSafeDataOperationCompleted(object arg) {
            if ((this.GetAbsenceSafeDataCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetAbsenceSafeDataCompleted(this, new GetAbsenceSafeDataCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetInvalidCredentialsText", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetInvalidCredentialsText() {
            object[] results = this.Invoke("GetInvalidCredentialsText", new object[] {
});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetInvalidCredentialsTextAsync() {
            this.GetInvalidCredentialsTextAsync(null);
        }
        
        /// <remarks/>
        public void GetInvalidCredentialsTextAsync(object userState) {
            if ((this.GetInvalidCredentialsTextOperationCompleted == null)) {
                this.GetInvalidCredentialsTextOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetInvalidCredentialsTextOperationCompleted);
            }
            this.InvokeAsync("GetInvalidCredentialsText", new object[] {
}, this.GetInvalidCredentialsTextOperationCompleted, userState);
        }
        
        private void OnGetInvalidCredentialsTextOperationCompleted(object arg) {
            if ((this.GetInvalidCredentialsTextCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetInvalidCredentialsTextCompleted(this, new GetInvalidCredentialsTextCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetText", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetText(int textID) {
            object[] results = this.Invoke("GetText", new object[] {
                        textID});
            return ((string)(results[0]));
        }
        
        /// <remarks/>
        public void GetTextAsync(int textID) {
            this.GetTextAsync(textID, null);
        }
        
        /// <remarks/>
        public void GetTextAsync(int textID, object userState) {
            if ((this.GetTextOperationCompleted == null)) {
                this.GetTextOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetTextOperationCompleted);
            }
            this.InvokeAsync("GetText", new object[] {
                        textID}, this.GetTextOperationCompleted, userState);
        }
        
        private void OnGetTextOperationCompleted(object arg) {
            if ((this.GetTextCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetTextCompleted(this, new GetTextCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/TextIDs", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int[] TextIDs() {
            object[] results = this.Invoke("TextIDs", new object[] {
});
            return ((int[])(results[0]));
        }
        
        /// <remarks/>
        public void TextIDsAsync() {
            this.TextIDsAsync(null);
        }
        
        /// <remarks/>
        public void TextIDsAsync(object userState) {
            if ((this.TextIDsOperationCompleted == null)) {
                this.TextIDsOperationCompleted = new System.Threading.SendOrPostCallback(this.OnTextIDsOperationCompleted);
            }
            this.InvokeAsync("TextIDs", new object[] {
}, this.TextIDsOperationCompleted, userState);
        }
        
        private void OnTextIDsOperationCompleted(object arg) {
            if ((this.TextIDsCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.TextIDsCompleted(this, new TextIDsCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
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
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetAbsenceSafeDataCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetAbsenceSafeDataCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetInvalidCredentialsTextCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetInvalidCredentialsTextCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetTextCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetTextCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.1433")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class TextIDsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal TextIDsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <remarks/>
        public int[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((int[])(this.results[0]));
            }
        }
    }
}
