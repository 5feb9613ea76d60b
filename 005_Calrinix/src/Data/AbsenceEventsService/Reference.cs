namespace Calrinix.Data.AbsenceEventsService {
    /// <comentario/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void CreateEventCompletedEventHandler(object sender, CreateEventCompletedEventArgs e);
    
    /// <comentario/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void DeleteEventCompletedEventHandler(object sender, DeleteEventCompletedEventArgs e);
    
    /// <comentario/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void EditEventCompletedEventHandler(object sender, EditEventCompletedEventArgs e);
    
    /// <comentario/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void GetEventCompletedEventHandler(object sender, GetEventCompletedEventArgs e);
    
    /// <comentario/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void GetEventTypesCompletedEventHandler(object sender, GetEventTypesCompletedEventArgs e);
    
    /// <comentario/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    public delegate void GetEventUpdateCompletedEventHandler(object sender, GetEventUpdateCompletedEventArgs e);
    
    
    /// <comentario/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="EventServiceSoap", Namespace="http://tempuri.org/")]
    public partial class EventService : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback CreateEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback EditEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEventOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEventTypesOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetEventUpdateOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <comentario/>
        public EventService() {
            this.Url = global::Calrinix.Data.Properties.Settings.Default.Calrinix_Data_AbsenceEventsService_EventService;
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
        
        /// <comentario/>
        public event CreateEventCompletedEventHandler CreateEventCompleted;
        
        /// <comentario/>
        public event DeleteEventCompletedEventHandler DeleteEventCompleted;
        
        /// <comentario/>
        public event EditEventCompletedEventHandler EditEventCompleted;
        
        /// <comentario/>
        public event GetEventCompletedEventHandler GetEventCompleted;
        
        /// <comentario/>
        public event GetEventTypesCompletedEventHandler GetEventTypesCompleted;
        
        /// <comentario/>
        public event GetEventUpdateCompletedEventHandler GetEventUpdateCompleted;
        
        /// <comentario/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CreateEvent", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string CreateEvent(System.Guid key, DownloadedAbsenceEventData eventData) {
            object[] results = this.Invoke("CreateEvent", new object[] {
                        key,
                        eventData});
            return ((string)(results[0]));
        }
        
        /// <comentario/>
        public void CreateEventAsync(System.Guid key, DownloadedAbsenceEventData eventData) {
            this.CreateEventAsync(key, eventData, null);
        }
        
        /// <comentario/>
        public void CreateEventAsync(System.Guid key, DownloadedAbsenceEventData eventData, object userState) {
            if ((this.CreateEventOperationCompleted == null)) {
                this.CreateEventOperationCompleted = new System.Threading.SendOrPostCallback(this.OnCreateEventOperationCompleted);
            }
            this.InvokeAsync("CreateEvent", new object[] {
                        key,
                        eventData}, this.CreateEventOperationCompleted, userState);
        }
        
        private void OnCreateEventOperationCompleted(object arg) {
            if ((this.CreateEventCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.CreateEventCompleted(this, new CreateEventCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <comentario/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteEvent", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteEvent(System.Guid key, string eventGuid) {
            object[] results = this.Invoke("DeleteEvent", new object[] {
                        key,
                        eventGuid});
            return ((bool)(results[0]));
        }
        
        /// <comentario/>
        public void DeleteEventAsync(System.Guid key, string eventGuid) {
            this.DeleteEventAsync(key, eventGuid, null);
        }
        
        /// <comentario/>
        public void DeleteEventAsync(System.Guid key, string eventGuid, object userState) {
            if ((this.DeleteEventOperationCompleted == null)) {
                this.DeleteEventOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteEventOperationCompleted);
            }
            this.InvokeAsync("DeleteEvent", new object[] {
                        key,
                        eventGuid}, this.DeleteEventOperationCompleted, userState);
        }
        
        private void OnDeleteEventOperationCompleted(object arg) {
            if ((this.DeleteEventCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteEventCompleted(this, new DeleteEventCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <comentario/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/EditEvent", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool EditEvent(System.Guid key, DownloadedAbsenceEventData eventData) {
            object[] results = this.Invoke("EditEvent", new object[] {
                        key,
                        eventData});
            return ((bool)(results[0]));
        }
        
        /// <comentario/>
        public void EditEventAsync(System.Guid key, DownloadedAbsenceEventData eventData) {
            this.EditEventAsync(key, eventData, null);
        }
        
        /// <comentario/>
        public void EditEventAsync(System.Guid key, DownloadedAbsenceEventData eventData, object userState) {
            if ((this.EditEventOperationCompleted == null)) {
                this.EditEventOperationCompleted = new System.Threading.SendOrPostCallback(this.OnEditEventOperationCompleted);
            }
            this.InvokeAsync("EditEvent", new object[] {
                        key,
                        eventData}, this.EditEventOperationCompleted, userState);
        }
        
        private void OnEditEventOperationCompleted(object arg) {
            if ((this.EditEventCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.EditEventCompleted(this, new EditEventCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <comentario/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetEvent", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DownloadedAbsenceEventData GetEvent(System.Guid key, string eventGuid) {
            object[] results = this.Invoke("GetEvent", new object[] {
                        key,
                        eventGuid});
            return ((DownloadedAbsenceEventData)(results[0]));
        }
        
        /// <comentario/>
        public void GetEventAsync(System.Guid key, string eventGuid) {
            this.GetEventAsync(key, eventGuid, null);
        }
        
        /// <comentario/>
        public void GetEventAsync(System.Guid key, string eventGuid, object userState) {
            if ((this.GetEventOperationCompleted == null)) {
                this.GetEventOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEventOperationCompleted);
            }
            this.InvokeAsync("GetEvent", new object[] {
                        key,
                        eventGuid}, this.GetEventOperationCompleted, userState);
        }
        
        private void OnGetEventOperationCompleted(object arg) {
            if ((this.GetEventCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEventCompleted(this, new GetEventCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <comentario/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetEventTypes", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string[] GetEventTypes(System.Guid key) {
            object[] results = this.Invoke("GetEventTypes", new object[] {
                        key});
            return ((string[])(results[0]));
        }
        
        /// <comentario/>
        public void GetEventTypesAsync(System.Guid key) {
            this.GetEventTypesAsync(key, null);
        }
        
        /// <comentario/>
        public void GetEventTypesAsync(System.Guid key, object userState) {
            if ((this.GetEventTypesOperationCompleted == null)) {
                this.GetEventTypesOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEventTypesOperationCompleted);
            }
            this.InvokeAsync("GetEventTypes", new object[] {
                        key}, this.GetEventTypesOperationCompleted, userState);
        }
        
        private void OnGetEventTypesOperationCompleted(object arg) {
            if ((this.GetEventTypesCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEventTypesCompleted(this, new GetEventTypesCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <comentario/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetEventUpdate", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public DownloadedAbsenceEventData[] GetEventUpdate(System.Guid key, UpdateRequestParams parameters) {
            object[] results = this.Invoke("GetEventUpdate", new object[] {
                        key,
                        parameters});
            return ((DownloadedAbsenceEventData[])(results[0]));
        }
        
        /// <comentario/>
        public void GetEventUpdateAsync(System.Guid key, UpdateRequestParams parameters) {
            this.GetEventUpdateAsync(key, parameters, null);
        }
        
        /// <comentario/>
        public void GetEventUpdateAsync(System.Guid key, UpdateRequestParams parameters, object userState) {
            if ((this.GetEventUpdateOperationCompleted == null)) {
                this.GetEventUpdateOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetEventUpdateOperationCompleted);
            }
            this.InvokeAsync("GetEventUpdate", new object[] {
                        key,
                        parameters}, this.GetEventUpdateOperationCompleted, userState);
        }
        
        private void OnGetEventUpdateOperationCompleted(object arg) {
            if ((this.GetEventUpdateCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetEventUpdateCompleted(this, new GetEventUpdateCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <comentario/>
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
    
    /// <comentario/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class CreateEventCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal CreateEventCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <comentario/>
        public string Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string)(this.results[0]));
            }
        }
    }
    
    /// <comentario/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class DeleteEventCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal DeleteEventCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <comentario/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <comentario/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class EditEventCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal EditEventCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <comentario/>
        public bool Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((bool)(this.results[0]));
            }
        }
    }
    
    /// <comentario/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetEventCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetEventCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <comentario/>
        public DownloadedAbsenceEventData Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((DownloadedAbsenceEventData)(this.results[0]));
            }
        }
    }
    
    /// <comentario/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetEventTypesCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetEventTypesCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <comentario/>
        public string[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((string[])(this.results[0]));
            }
        }
    }
    
    /// <comentario/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "2.0.50727.3053")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public partial class GetEventUpdateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        private object[] results;
        
        internal GetEventUpdateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        /// <comentario/>
        public DownloadedAbsenceEventData[] Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((DownloadedAbsenceEventData[])(this.results[0]));
            }
        }
    }
    
    /// <comentario/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class DownloadedAbsenceEventData {
        
        private string eventGuidField;
        
        private string eventNameField;
        
        private System.DateTime eventDateField;
        
        private System.DateTime expectedAbsenceDateField;
        
        private int eventThresholdField;
        
        private int eventTypeIDField;
        
        private string eventTypeNameField;
        
        private string eventCommentField;
        
        private string absenceNoteTemplateField;
        
        private string createdByField;
        
        private System.DateTime dateCreatedField;
        
        /// <comentario/>
        public string EventGuid {
            get {
                return this.eventGuidField;
            }
            set {
                this.eventGuidField = value;
            }
        }
        
        /// <comentario/>
        public string EventName {
            get {
                return this.eventNameField;
            }
            set {
                this.eventNameField = value;
            }
        }
        
        /// <comentario/>
        public System.DateTime EventDate {
            get {
                return this.eventDateField;
            }
            set {
                this.eventDateField = value;
            }
        }
        
        /// <comentario/>
        public System.DateTime ExpectedAbsenceDate {
            get {
                return this.expectedAbsenceDateField;
            }
            set {
                this.expectedAbsenceDateField = value;
            }
        }
        
        /// <comentario/>
        public int EventThreshold {
            get {
                return this.eventThresholdField;
            }
            set {
                this.eventThresholdField = value;
            }
        }
        
        /// <comentario/>
        public int EventTypeID {
            get {
                return this.eventTypeIDField;
            }
            set {
                this.eventTypeIDField = value;
            }
        }
        
        /// <comentario/>
        public string EventTypeName {
            get {
                return this.eventTypeNameField;
            }
            set {
                this.eventTypeNameField = value;
            }
        }
        
        /// <comentario/>
        public string EventComment {
            get {
                return this.eventCommentField;
            }
            set {
                this.eventCommentField = value;
            }
        }
        
        /// <comentario/>
        public string AbsenceNoteTemplate {
            get {
                return this.absenceNoteTemplateField;
            }
            set {
                this.absenceNoteTemplateField = value;
            }
        }
        
        /// <comentario/>
        public string CreatedBy {
            get {
                return this.createdByField;
            }
            set {
                this.createdByField = value;
            }
        }
        
        /// <comentario/>
        public System.DateTime DateCreated {
            get {
                return this.dateCreatedField;
            }
            set {
                this.dateCreatedField = value;
            }
        }
        
    }
    
    /// <comentario/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.3053")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public partial class UpdateRequestParams {
        
        private string domainNameField;
        
        private string machineNameField;
        
        private string productNameField;
        
        private string softwareVersionField;
        
        private string usernameField;
        
        /// <comentario/>
        public string DomainName {
            get {
                return this.domainNameField;
            }
            set {
                this.domainNameField = value;
            }
        }
        
        /// <comentario/>
        public string MachineName {
            get {
                return this.machineNameField;
            }
            set {
                this.machineNameField = value;
            }
        }
        
        /// <comentario/>
        public string ProductName {
            get {
                return this.productNameField;
            }
            set {
                this.productNameField = value;
            }
        }
        
        /// <comentario/>
        public string SoftwareVersion {
            get {
                return this.softwareVersionField;
            }
            set {
                this.softwareVersionField = value;
            }
        }
        
        /// <comentario/>
        public string Username {
            get {
                return this.usernameField;
            }
            set {
                this.usernameField = value;
            }
        }
        
    }
}
