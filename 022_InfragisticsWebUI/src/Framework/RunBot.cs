/*
 * Does the server-side work for a control that hands its lifecycle to a RunBot. On init it reads
 * the posted JSON client state and any callback argument. During post data handling it loads
 * client collections, transaction lists and extra state, either at once or deferred until the
 * post-data-changed event. When the request is an AJAX callback, it swaps the page render for one
 * that writes only the callback payload plus fresh view state and event validation values. At
 * render it resets the X-attribute id counter and renders through StyleBot. It also keeps
 * app-styling settings in ViewState and reports script references, descriptors and templates.
 */
namespace Infragistics.Web.UI.Framework
{
    using Infragistics.Web.UI.Framework.AppStyling;
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.IO;
    using System.Reflection;
    using System.Text;
    using System.Web;
    using System.Web.Script.Serialization;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;


    /// <summary>
    /// Helper that one control owns and calls from its own lifecycle methods. It builds on UIObject
    /// for client properties and ViewState-backed values, and it serves as the control's
    /// IProvideAppStyling and IClientState implementation.
    /// </summary>
    public class RunBot : UIObject, IProvideAppStyling, IClientState
    {
        /// <summary>
        /// Id format is colon, hash, dot, counter, colon, joined attributes. For example, hash
        /// "ctl01", counter 0 and attributes "title:Go" give ":ctl01.0:title:Go".
        /// </summary>
        private const string XAttributeIdFormat = ":{0}.{1}:{2}";
        /// <summary>
        /// Class format puts the X-attribute value after " :=", so class "btn" with value
        /// ":ctl01.0:a:b" gives "btn :=:ctl01.0:a:b".
        /// </summary>
        private const string XAttributeClassFormat = "{0} :={1}";
        /// <summary>
        /// Single-pair id format. Hash "ctl01", counter 2, attribute "a" and value "b" give
        /// ":ctl01.2:a:b".
        /// </summary>
        private const string X1AttributeIdFormat = ":{0}.{1}:{2}:{3}";
        /// <summary>
        /// Single-pair class format with no hash or counter. "btn", "a", "b" give "btn :=a:b".
        /// </summary>
        private const string X1AttributeClassFormat = "{0} :={1}:{2}";
        /// <summary>
        /// Cached sizes filled by CalculateWidthHeight. They stay Unit.Empty until that method
        /// finds a WebControl.
        /// </summary>
        private Unit _widthOfControl = Unit.Empty;
        private Unit _heightOfControl = Unit.Empty;
        /// <summary>
        /// When true, GetXAttributeValue and the two-argument AddXAttribute produce no encoded
        /// value.
        /// </summary>
        private bool _xhtmlRendering;
        private Control _control;
        private IControlMain _controlMain;
        private UserAgent _userAgent;
        private StyleBot _styleBot;
        private List<Pair> _eventList;
        private bool _loadViewStateCalled;
        /// <summary>
        /// Set from DeferLoadPostDataProcessing inside LoadClientData and read later by
        /// HandleRaisePostDataChangedEvent, so both steps agree on whether processing was deferred.
        /// </summary>
        internal bool _deferLoadPostDataProcessing;
        private bool _enableAjaxCallbacks = true;
        /// <summary>
        /// Created by HandleRaiseCallbackEvent. When it is non-null at HandleLoadPostData, the
        /// request is handled as a callback.
        /// </summary>
        private CallbackObject _callbackObject;
        /// <summary>
        /// Prefix that makes X-attribute ids unique to this control. InitializeXAttributes
        /// recomputes it only when the control's UniqueID changes.
        /// </summary>
        private string _xAttributeHash;
        /// <summary>
        /// Reset to 0 at each InitializeXAttributes and incremented by every encoded id. Ids
        /// therefore number 0, 1, 2… in render order.
        /// </summary>
        private int _xAttributeCounter;
        private string _xAttributeOldID;
        /// <summary>
        /// Cleared in HandleOnInit and set in HandlePreRender. HandleSaveViewState reads it to tell
        /// whether prerender ran.
        /// </summary>
        private bool _isControlVisible;
        private bool _widthHeightOnceCalculated;
        /// <summary>
        /// Client state serialized once by PopulateScriptDescriptor and reused by later calls.
        /// </summary>
        private StringBuilder _builder;
        private bool _scriptDescriptorsRegistered;
        internal ClientEventsBase _clientEvents;
        /// <summary>
        /// Scratch buffer (initial capacity 128) shared by GetXAttributeValue and
        /// GetXAttributeString. Each call clears it first, so its contents are only valid until the
        /// next call.
        /// </summary>
        private StringBuilder _attrBuilder = new StringBuilder(0x80);
        private bool _loadClientDataCalled;
        private bool _isCallback;
        /// <summary>
        /// Cached parsed styles handed out through IProvideAppStyling. The StyleSetName and
        /// StyleSetPath setters drop the cache when their values change.
        /// </summary>
        private ParsedStyleCollection parsedStyles;
        /// <summary>
        /// Becomes true only in HandleSaveViewState. SaveClientProperties writes "vse" as 0 while
        /// it is still false.
        /// </summary>
        private bool _viewStateEnabled;


        /// <summary>
        /// Only reachable from inside the class. Other code must use the constructor that takes the
        /// owning control.
        /// </summary>
        private RunBot()
        {
        }

        /// <summary>
        /// controlMain should also be a Control, because most members dereference _control, such as
        /// for Page, ClientID and UniqueID.
        /// </summary>
        public RunBot(IControlMain controlMain)
        {
            this._control = controlMain as Control;
            this._controlMain = controlMain;
        }

        /// <summary>
        /// Created on first use through the virtual CreateStyleBot. A subclass can override that
        /// method to supply its own StyleBot.
        /// </summary>
        protected internal StyleBot StyleBot
        {
            get
            {
                if (this._styleBot == null)
                {
                    this._styleBot = this.CreateStyleBot();
                }
                return this._styleBot;
            }
        }

        protected virtual StyleBot CreateStyleBot()
        {
            return new StyleBot(this.Control, this);
        }

        protected Control Control
        {
            get
            {
                return this._control;
            }
        }

        public UserAgent UserAgent
        {
            get
            {
                if (this._userAgent == null)
                {
                    this._userAgent = new UserAgent();
                }
                return this._userAgent;
            }
        }

        /// <summary>
        /// True whenever there is no current HTTP request, for example when the control is hosted
        /// by a designer.
        /// </summary>
        public bool DesignMode
        {
            get
            {
                return (HttpContext.Current == null);
            }
        }

        /// <summary>
        /// Must run during the control's init. It reads the posted fields keyed by the control's
        /// ClientID, so the ClientID here must match the one rendered earlier.
        /// </summary>
        public virtual void HandleOnInit(HttpContext context)
        {
            if (((context != null) && (context.Request != null)) && (this._control.Page != null))
            {
                // The client state arrives as JSON in a hidden form field named after the ClientID
                // with "_clientState" appended.
                string s = context.Request.Form[this._control.ClientID + "_clientState"];
                if (s != null)
                {
                    JavaScriptSerializer serializer = new JavaScriptSerializer();
                    object o = serializer.DeserializeObject(s);
                    // JavaScriptSerializer turns a JSON array into object[]. A JSON object or a
                    // scalar value is ignored, and no client state is loaded.
                    if ((o != null) && (o is object[]))
                    {
                        object[] objArray = o as object[];
                        this.LoadClientState(objArray);
                    }
                }
                // A posted "__IGCallback_" field for this control marks an AJAX callback. It is
                // passed on only when the control implements IControlCallback.
                string argument = context.Request.Form["__IGCallback_" + this._control.ClientID];
                if ((argument != null) && (this._control is IControlCallback))
                {
                    ((IControlCallback) this._control).RaiseCallbackEvent(argument);
                }
            }
            // Reset on every request, whether or not state was posted. It stays false if
            // HandlePreRender is never called, for example when the control is not rendered.
            this._isControlVisible = false;
        }

        public virtual void HandlePreRender()
        {
            this._isControlVisible = true;
        }

        /// <summary>
        /// Order matters: sizes are computed first, then the id counter is reset, then StyleBot
        /// wraps the writer before the renderer writes content. With a null renderer nothing is
        /// written, although the sizes and counter are still refreshed.
        /// </summary>
        public void HandleRenderContents(HtmlTextWriter writer, RendererBase renderer)
        {
            this.CalculateWidthHeight();
            if (!this.DesignMode)
            {
                // X-attribute ids depend on the live UniqueID. In design mode they are not reset,
                // and the hash keeps whatever value it had.
                this.InitializeXAttributes();
            }
            if (renderer != null)
            {
                // HandleInitRender may return a different writer. Every later step writes to the
                // returned one.
                writer = this.StyleBot.HandleInitRender(writer);
                this.StyleBot.HandleRender(writer);
                renderer.RenderContents(writer);
                this.StyleBot.HandlePostRender2();
            }
        }

        /// <summary>
        /// Adds a child control with ID "Templates" under the owning control. Calling it twice adds
        /// two such children.
        /// </summary>
        public Control CreateTemplateContainerControl()
        {
            Control control = new Control();
            control.ID = "Templates";
            this._control.Controls.Add(control);
            return control;
        }

        /// <summary>
        /// Client state is serialized into _builder only on the first call. Changes made after that
        /// call are not reflected in the "props" script property.
        /// </summary>
        protected internal virtual void PopulateScriptDescriptor(ScriptBehaviorDescriptor descriptor)
        {
            if (this._builder == null)
            {
                this._builder = new StringBuilder();
                this.WriteClientState(this._builder);
            }
            descriptor.AddScriptProperty("props", this._builder.ToString());
        }

        /// <summary>
        /// In debug builds the core scripts are listed as separate embedded resources in load
        /// order; otherwise a single combined script is used. Subclasses append their own
        /// references through RegisterScripts.
        /// </summary>
        public IEnumerable<ScriptReference> GetScriptReferences()
        {
            List<ScriptReference> scriptReferences = new List<ScriptReference>();
            Type type = typeof(ControlMain);
            // The resources are taken from the assembly that defines ControlMain.
            string assemblyName = type.Assembly.FullName;
            if (FrameworkAssemblyRef.IsDebug)
            {
                scriptReferences.Add(this.GetScriptReference(assemblyName, "Infragistics.Web.UI.Scripts.0_igControlMain.js"));
                scriptReferences.Add(this.GetScriptReference(assemblyName, "Infragistics.Web.UI.Scripts.2_igCollections.js"));
                scriptReferences.Add(this.GetScriptReference(assemblyName, "Infragistics.Web.UI.Scripts.3_igUIBehaviors.js"));
                scriptReferences.Add(this.GetScriptReference(assemblyName, "Infragistics.Web.UI.Scripts.4_igEnums.js"));
                scriptReferences.Add(this.GetScriptReference(assemblyName, "Infragistics.Web.UI.Scripts.5_igObjects.js"));
                scriptReferences.Add(this.GetScriptReference(assemblyName, "Infragistics.Web.UI.Scripts.7_igClientStateManager.js"));
                scriptReferences.Add(this.GetScriptReference(assemblyName, "Infragistics.Web.UI.Scripts.8_igCallback.js"));
                scriptReferences.Add(this.GetScriptReference(assemblyName, "Infragistics.Web.UI.Scripts.9_igPropertyManagers.js"));
            }
            else
            {
                scriptReferences.Add(this.GetScriptReference(assemblyName, "Infragistics.Web.UI.Scripts_obf.igCore.js"));
            }
            this.RegisterScripts(scriptReferences);
            return scriptReferences;
        }

        /// <summary>
        /// Builds a reference to a script embedded in the named assembly.
        /// </summary>
        protected ScriptReference GetScriptReference(string assemblyName, string refName)
        {
            return new ScriptReference { Assembly = assemblyName, Name = refName };
        }

        protected virtual void RegisterScripts(List<ScriptReference> scriptReferences)
        {
        }

        /// <summary>
        /// Registers once per instance, and only inside a request. The page must have a
        /// ScriptManager, since the result of GetCurrent is used directly. The control must
        /// implement IScriptControl.
        /// </summary>
        public virtual void RegisterScriptDescriptors()
        {
            if (!this._scriptDescriptorsRegistered && (HttpContext.Current != null))
            {
                ScriptManager.GetCurrent(this.Control.Page).RegisterScriptDescriptors((IScriptControl) this.Control);
                this._scriptDescriptorsRegistered = true;
            }
        }

        /// <summary>
        /// Instantiates the template into the item's own container. The container's ID is "tmpl"
        /// plus the item's FullAddress, so FullAddress "X" gives "tmplX". The container is then
        /// added under the item itself. When no template is given, any existing template content is
        /// cleared.
        /// </summary>
        public virtual void InstantiateTemplate(ControlObject item, ITemplate template)
        {
            if ((item != null) && (template != null))
            {
                item.TemplateContainer.Controls.Clear();
                item.TemplateContainer.ID = "tmpl" + item.FullAddress;
                template.InstantiateIn(item.TemplateContainer);
                item.Controls.Add(item.TemplateContainer);
            }
            else if (item.HasTemplate)
            {
                item.TemplateContainer.Controls.Clear();
            }
        }

        /// <summary>
        /// Uses the item's FullAddress, unprefixed, as the container ID. The item must also
        /// implement ITemplatedObject.
        /// </summary>
        public virtual void InstantiateTemplate(IUIObject item, ITemplate template)
        {
            this.InstantiateTemplate((ITemplatedObject) item, template, item.FullAddress);
        }

        /// <summary>
        /// Unlike the ControlObject overload, this one attaches the container under the main
        /// control's TemplateContainerControl instead of under the item.
        /// </summary>
        public virtual void InstantiateTemplate(ITemplatedObject item, ITemplate template, string templateContainerID)
        {
            if ((item != null) && (template != null))
            {
                TemplateContainer templateContainer = item.TemplateContainer;
                templateContainer.Controls.Clear();
                templateContainer.ID = templateContainerID;
                template.InstantiateIn(templateContainer);
                this._controlMain.TemplateContainerControl.Controls.Add(templateContainer);
            }
            else if (item.HasTemplate)
            {
                item.TemplateContainer.Controls.Clear();
            }
        }

        /// <summary>
        /// Can be called repeatedly. The control is added only if the container does not already
        /// hold it, and the container is attached only while it has no parent.
        /// </summary>
        public void InstantiateTemplate(ITemplatedObject item, Control control)
        {
            if (item.TemplateContainer.Controls.IndexOf(control) == -1)
            {
                item.TemplateContainer.Controls.Add(control);
            }
            if (item.TemplateContainer.Parent == null)
            {
                this._controlMain.TemplateContainerControl.Controls.Add(item.TemplateContainer);
            }
        }

        /// <summary>
        /// Client events are written as a nested array after the base properties. An empty "[]" is
        /// written when none are set.
        /// </summary>
        protected override void WriteAdditionalClientProperties(StringBuilder builder)
        {
            base.WriteAdditionalClientProperties(builder);
            builder.Append(",[");
            this.WriteClientEvents(builder);
            builder.Append("]");
        }

        protected internal bool HasClientEvents
        {
            get
            {
                return (this._clientEvents != null);
            }
        }

        protected internal ClientEventsBase ClientEvents
        {
            get
            {
                return this._clientEvents;
            }
            set
            {
                this._clientEvents = value;
            }
        }

        protected virtual void WriteClientEvents(StringBuilder builder)
        {
            if (this.HasClientEvents)
            {
                this.ClientEvents.Render(builder);
            }
        }

        protected virtual void ApplyControlState()
        {
        }

        /// <summary>
        /// Loads client data, then prepares callback handling when HandleRaiseCallbackEvent has
        /// created a callback object. Each callback object is told it was created, parents before
        /// children. The page's render is then replaced by RenderPageCallBack. The method returns
        /// true on every path.
        /// </summary>
        protected internal virtual bool HandleLoadPostData(string postDataKey, NameValueCollection postCollection)
        {
            this.LoadClientData();
            if (this._callbackObject != null)
            {
                this.CallbackCreatedRecursive(this._callbackObject);
                RenderMethod renderMethod = new RenderMethod(this.RenderPageCallBack);
                this._control.Page.SetRenderMethodDelegate(renderMethod);
            }
            return true;
        }

        /// <summary>
        /// Runs its body only once per instance; later calls return at once. Collections are loaded
        /// before the transaction list. Additional client state is applied here only when
        /// processing is not deferred.
        /// </summary>
        public void LoadClientData()
        {
            if (!this._loadClientDataCalled)
            {
                if (this.CollectionData != null)
                {
                    this.LoadClientCollections(this.CollectionData);
                }
                // A subclass returning true from DeferLoadPostDataProcessing moves control-state,
                // transaction and additional-state processing into
                // HandleRaisePostDataChangedEvent.
                this._deferLoadPostDataProcessing = this.DeferLoadPostDataProcessing;
                this.LoadTransactionList(this._deferLoadPostDataProcessing);
                if (!(this._deferLoadPostDataProcessing || (this.AdditionalClientState == null)))
                {
                    this.LoadAdditionalClientState(this.AdditionalClientState);
                }
            }
            this._loadClientDataCalled = true;
        }

        public bool LoadViewStateCalled
        {
            get
            {
                return this._loadViewStateCalled;
            }
        }

        protected internal List<Pair> EventList
        {
            get
            {
                if (this._eventList == null)
                {
                    this._eventList = new List<Pair>();
                }
                return this._eventList;
            }
        }
  
        /// <summary>
        /// Finishes work that LoadClientData deferred. ApplyControlState runs first, then object
        /// transactions, then collection transactions from entry 1. Those two transaction steps are
        /// skipped unless at least two transaction lists exist. RaisePostDataChangedEvent runs
        /// whether or not processing was deferred.
        /// </summary>
        protected internal virtual void HandleRaisePostDataChangedEvent()
        {
            if (this._deferLoadPostDataProcessing)
            {
                this.ApplyControlState();
                if ((this.TransactionLists != null) && (this.TransactionLists.Length >= 2))
                {
                    this.LoadClientObjectsTransactionList();
                    this.LoadClientCollectionsTransactionList(this.TransactionLists[1] as object[]);
                }
                if (this.AdditionalClientState != null)
                {
                    this.LoadAdditionalClientState(this.AdditionalClientState);
                }
            }
            this.RaisePostDataChangedEvent();
        }

        protected virtual void RaisePostDataChangedEvent()
        {
        }

        protected virtual bool DeferLoadPostDataProcessing
        {
            get
            {
                return false;
            }
        }
        public bool IsCallback
        {
            get
            {
                return this._isCallback;
            }
        }
        /// <summary>
        /// The argument must be a JSON object, because the deserialized result is cast directly to
        /// a dictionary. The CallbackObject it builds is what HandleLoadPostData later checks for.
        /// </summary>
        protected internal void HandleRaiseCallbackEvent(string argument)
        {
            this._isCallback = true;
            JavaScriptSerializer serializer = new JavaScriptSerializer();
            Dictionary<string, object> dictionary = (Dictionary<string, object>) serializer.DeserializeObject(argument);
            this._callbackObject = new CallbackObject(dictionary, this._control.Page);
        }

        /// <summary>
        /// Builds the whole callback response. Every form control is registered for event
        /// validation, because RenderFormCallBack replaces normal form rendering. The form is
        /// rendered to a string so that the regenerated hidden __VIEWSTATE and, when enabled,
        /// __EVENTVALIDATION values can be cut out. Those values are sent with the callback output
        /// and the scripts of visible script controls.
        /// </summary>
        private void RenderPageCallBack(HtmlTextWriter writer, Control control)
        {
            string viewState = "";
            string eventValidation = "";
            Page page = this._control.Page;
            HtmlForm form = this._control.Page.Form;
            this.RecursiveRegisterEventValidation(form.Controls);
            StringWriter stringWriter = new StringWriter();
            HtmlTextWriter htmlWriter = new HtmlTextWriter(stringWriter);
            // Replaces the form's child rendering, so the form's hidden fields are rendered but
            // its normal content is not.
            form.SetRenderMethodDelegate(new RenderMethod(this.RenderFormCallBack));
            form.RenderControl(htmlWriter);
            string stringToParse = stringWriter.ToString();
            ArrayList scripts = new ArrayList();
            this.CheckForIScriptControlRecursive(this._control, scripts);
            viewState = this.FindString("<input type=\"hidden\" name=\"__VIEWSTATE\" id=\"__VIEWSTATE\" value=\"", "\" />", stringToParse);
            if (page.EnableEventValidation)
            {
                eventValidation = this.FindString("<input type=\"hidden\" name=\"__EVENTVALIDATION\" id=\"__EVENTVALIDATION\" value=\"", "\" />", stringToParse);
            }
            // Clears anything already buffered so that the callback payload is the only response
            // body. Response.End then stops further page processing.
            page.Response.Clear();
            page.Response.Write(this._callbackObject.GetResponse(viewState, eventValidation, scripts.ToArray()));
            page.Response.End();
        }

        /// <summary>
        /// Writes the callback objects in place of the form's normal contents, parents before
        /// children.
        /// </summary>
        private void RenderFormCallBack(HtmlTextWriter writer, Control control)
        {
            this.CallbackRenderRecursive(this._callbackObject);
        }

        /// <summary>
        /// Walks every descendant depth-first, collecting a two-item list of ClientID and script
        /// text for each descriptor. Only visible IScriptControl or IExtenderControl children
        /// contribute. Children of invisible controls are still visited.
        /// </summary>
        private void CheckForIScriptControlRecursive(Control control, ArrayList scripts)
        {
            foreach (Control child in control.Controls)
            {
                if (child.Visible && ((child is IScriptControl) || (child is IExtenderControl)))
                {
                    IEnumerable<ScriptDescriptor> scriptDescriptors = null;
                    if (child is IScriptControl)
                    {
                        scriptDescriptors = ((IScriptControl) child).GetScriptDescriptors();
                    }
                    else
                    {
                        // Extenders expose their target only through a public TargetControlID
                        // property, which is read by reflection. FindControl resolves it relative
                        // to the owning control. A missing target yields no descriptors.
                        BindingFlags bindingAttr = BindingFlags.Public | BindingFlags.Instance;
                        PropertyInfo property = child.GetType().GetProperty("TargetControlID", bindingAttr);
                        if (property != null)
                        {
                            string uniqueID = (string) property.GetValue(child, null);
                            if (uniqueID != null)
                            {
                                Control targetControl = this._control.FindControl(uniqueID);
                                if (targetControl != null)
                                {
                                    scriptDescriptors = ((IExtenderControl) child).GetScriptDescriptors(targetControl);
                                }
                            }
                        }
                    }
                    if (scriptDescriptors != null)
                    {
                        foreach (ScriptDescriptor descriptor in scriptDescriptors)
                        {
                            BindingFlags flags = BindingFlags.Instance | BindingFlags.NonPublic;
                            // The script text of a descriptor comes from ScriptDescriptor's
                            // non-public GetScript method, called through reflection.
                            string scriptContent = (string) typeof(ScriptDescriptor).GetMethod("GetScript", flags).Invoke(descriptor, null);
                            ArrayList script = new ArrayList();
                            script.Add(child.ClientID);
                            script.Add(scriptContent);
                            scripts.Add(script);
                        }
                    }
                }
                this.CheckForIScriptControlRecursive(child, scripts);
            }
        }

        private void CallbackCreatedRecursive(CallbackObject callbackObject)
        {
            callbackObject.Control.CallbackCreated(callbackObject);
            foreach (CallbackObject child in callbackObject.ChildCallbackObjects)
            {
                this.CallbackCreatedRecursive(child);
            }
        }

        private void CallbackRenderRecursive(CallbackObject callbackObject)
        {
            callbackObject.Control.CallbackRender(callbackObject);
            foreach (CallbackObject child in callbackObject.ChildCallbackObjects)
            {
                this.CallbackRenderRecursive(child);
            }
        }

        /// <summary>
        /// Registers each control the way it posts back. A ListControl registers every item value
        /// under its UniqueID. A RadioButton registers its group name with its value attribute,
        /// both read from non-public properties. Any other control registers its UniqueID alone.
        /// Nested controls are handled recursively.
        /// </summary>
        private void RecursiveRegisterEventValidation(ControlCollection controls)
        {
            foreach (Control control in controls)
            {
                if (control is ListControl)
                {
                    ListControl listControl = control as ListControl;
                    int count = listControl.Items.Count;
                    for (int i = 0; i < count; i++)
                    {
                        this._control.Page.ClientScript.RegisterForEventValidation(control.UniqueID, listControl.Items[i].Value);
                    }
                }
                else if (control is RadioButton)
                {
                    RadioButton button = (RadioButton) control;
                    BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
                    this._control.Page.ClientScript.RegisterForEventValidation((string) button.GetType().GetProperty("UniqueGroupName", flags).GetValue(button, null), (string) button.GetType().GetProperty("ValueAttribute", flags).GetValue(button, null));
                }
                else
                {
                    this._control.Page.ClientScript.RegisterForEventValidation(control.UniqueID);
                }
                if (control.Controls.Count > 0)
                {
                    this.RecursiveRegisterEventValidation(control.Controls);
                }
            }
        }

        /// <summary>
        /// Returns the text between the end of startString and the next literal `" /&gt;` after it.
        /// It returns an empty string when either marker is missing. For example, `&lt;x
        /// value="abc" /&gt;` with start `&lt;x value="` yields "abc".
        /// </summary>
        private string FindString(string startString, string endString, string stringToParse)
        {
            string str = "";
            int index = stringToParse.IndexOf(startString);
            if (index != -1)
            {
                int endIndex = stringToParse.IndexOf("\" />", index);
                if (endIndex > -1)
                {
                    index += startString.Length;
                    str = stringToParse.Substring(index, endIndex - index);
                }
            }
            return str;
        }

        public virtual bool EnableAjaxCallbacks
        {
            get
            {
                return this._enableAjaxCallbacks;
            }
            set
            {
                this._enableAjaxCallbacks = value;
            }
        }
   
           /// <summary>
           /// Stored in ViewState under "StyleName". A missing or non-string value reads as an
           /// empty string.
           /// </summary>
           [LocalizedCategory("LC_AppStyling"), LocalizedDescription("LD_StyleSetName"), DefaultValue("")]
        public string StyleSetName
        {
            get
            {
                object value = base.ViewState["StyleName"];
                if (!(value is string))
                {
                    return string.Empty;
                }
                return (string) value;
            }
            set
            {
                // Only a real change clears the parsed styles. In design mode the refresh uses the
                // AppStylingManager's current settings, not the value just set.
                if (this.StyleSetName != value)
                {
                    this.parsedStyles = null;
                    base.ViewState["StyleName"] = value;
                    if (this.StyleBot.IsDesignMode)
                    {
                        this.StyleBot.HandleDesignRefresh(this.StyleBot.AppStylingManager.EnableAppStyling, this.StyleBot.AppStylingManager.StyleSetName, this.StyleBot.AppStylingManager.StyleSetPath);
                    }
                }
            }
        }
        /// <summary>
        /// The CSS file name comes from StyleBot. Assignments through the interface are ignored.
        /// </summary>
        string IProvideAppStyling.StyleSheetFileName
        {
            get
            {
                return this.StyleBot.StyleInfo.CssFileName;
            }
            set
            {
            }
        }

        ParsedStyleCollection IProvideAppStyling.ParsedStyles
        {
            get
            {
                return this.parsedStyles;
            }
            set
            {
                this.parsedStyles = value;
            }
        }

        /// <summary>
        /// Stored in ViewState under "EnableAppStyling" and read back as NotSet when absent.
        /// </summary>
        [LocalizedCategory("LC_AppStyling"), DefaultValue(typeof(DefaultableBoolean), "NotSet"), LocalizedDescription("LD_EnableAppStyling")]
        public DefaultableBoolean EnableAppStyling
        {
            get
            {
                object value = base.ViewState["EnableAppStyling"];
                if (value != null)
                {
                    return (DefaultableBoolean) value;
                }
                return DefaultableBoolean.NotSet;
            }
            set
            {
                base.ViewState["EnableAppStyling"] = value;
            }
        }

        [LocalizedDescription("LD_StyleSetPath"), LocalizedCategory("LC_AppStyling"), DefaultValue("")]
        public string StyleSetPath
        {
            get
            {
                object value = base.ViewState["StyleSetPath"];
                if (!(value is string))
                {
                    return string.Empty;
                }
                return (string) value;
            }
            set
            {
                // A change clears the cached parsed styles. Unlike StyleSetName, no design-time
                // refresh is triggered.
                if (this.StyleSetPath != value)
                {
                    this.parsedStyles = null;
                    base.ViewState["StyleSetPath"] = value;
                }
            }
        }
        /// <summary>
        /// The prefix comes from StyleBot. Assignments through the interface are ignored.
        /// </summary>
        string IProvideAppStyling.StylePrefix
        {
            get
            {
                return this.StyleBot.StyleInfo.CssPrefix;
            }
            set
            {
            }
        }

        void IProvideAppStyling.DesignRefresh(bool enableAppStyling, string styleSetName, string styleSetPath)
        {
            this.StyleBot.HandleDesignRefresh(enableAppStyling, styleSetName, styleSetPath);
        }

        /// <summary>
        /// Kept through the base value store under the key "ImageDir". Reads return an empty string
        /// when unset.
        /// </summary>
        [DefaultValue("")]
        public string ImageDirectory
        {
            get
            {
                return this.GetValue("ImageDir", string.Empty);
            }
            set
            {
                this.SetValue("ImageDir", value);
            }
        }
  
        string IProvideAppStyling.ResolveImageUrl(string url)
        {
            return this.StyleBot.ResolveImageUrl(url);
        }

        public virtual void InitializeStyles()
        {
            this.StyleBot.HandleInitializeStyles();
        }

        string IProvideAppStyling.StyleSetPathResolved
        {
            get
            {
                return this.StyleBot.StyleSetPathResolved;
            }
        }

        AppStyleInfo IProvideAppStyling.AppStyleInfo
        {
            get
            {
                return this.AppStyleInfo();
            }
        }

        /// <summary>
        /// Returns null unless a subclass overrides it. IProvideAppStyling.AppStyleInfo passes the
        /// result through.
        /// </summary>
        protected virtual AppStyleInfo AppStyleInfo()
        {
            return null;
        }

        /// <summary>
        /// These overloads forward each call unchanged to UIObject's accessors so that other code
        /// can read and write values by string id with a typed default.
        /// </summary>
        public object GetValue(string id, object def)
        {
            return base.GetValue(id, def);
        }

        public string GetValue(string id, string def)
        {
            return base.GetValue(id, def);
        }

        public int GetValue(string id, int def)
        {
            return base.GetValue(id, def);
        }

        public double GetValue(string id, double def)
        {
            return base.GetValue(id, def);
        }

        public bool GetValue(string id, bool def)
        {
            return base.GetValue(id, def);
        }

        public DefaultableBoolean GetValue(string id, DefaultableBoolean def)
        {
            return base.GetValue(id, def);
        }

        public DateTime GetValue(string id, DateTime def)
        {
            return base.GetValue(id, def);
        }

        protected TimeSpan GetValue(string id, TimeSpan def)
        {
            return base.GetValue(id, def);
        }

        public Color GetValue(string id, Color def)
        {
            return base.GetValue(id, def);
        }

        public Guid GetValue(string id, Guid def)
        {
            return base.GetValue(id, def);
        }

        public Unit GetValue(string id, Unit def)
        {
            return base.GetValue(id, def);
        }

        public void SetValue(string id, object value)
        {
            base.SetValue(id, value);
        }

        /// <summary>
        /// Index-based counterparts of the accessors above. Values are addressed by property slot
        /// instead of by name.
        /// </summary>
        public object GetValue(int index, object def)
        {
            return base.GetValue(index, def);
        }

        public Unit GetValue(int index, Unit def, bool allowNegative)
        {
            return base.GetValue(index, def, allowNegative);
        }

        public string GetValue(int index, string def)
        {
            return base.GetValue(index, def);
        }

        public int GetValue(int index, int def)
        {
            return base.GetValue(index, def);
        }

        public double GetValue(int index, double def)
        {
            return base.GetValue(index, def);
        }

        public bool GetValue(int index, bool def)
        {
            return base.GetValue(index, def);
        }

        public DefaultableBoolean GetValue(int index, DefaultableBoolean def)
        {
            return base.GetValue(index, def);
        }

        public void SetValue(int index, object value)
        {
            base.SetValue(index, value);
        }

       

        /// <summary>
        /// Declares one property slot for this object in the base value store.
        /// </summary>
        protected override int PropCount
        {
            get
            {
                return 1;
            }
        }

        /// <summary>
        /// Client Visible and Enabled flags default to True unless they are already set.
        /// </summary>
        protected override void EnsureFlags()
        {
            base.EnsureFlags();
            this.EnsureFlag(ClientUIFlags.Visible, DefaultableBoolean.True);
            this.EnsureFlag(ClientUIFlags.Enabled, DefaultableBoolean.True);
        }
    
        public void InitializeCollectionReferences(ObjectCollection collection, WebControl control, object owner)
        {
            collection.InitializeReferences(control, owner);
        }

        /// <summary>
        /// Encodes the attribute pairs into the class attribute instead of the id. With class
        /// "btn", hash "ctl01", counter 3 and ("a","b"), it writes "btn :=:ctl01.3:a:b" and
        /// advances the counter. When encoding is off, it writes "btn :=".
        /// </summary>
        public void AddXAttributeToClassName(HtmlTextWriter writer, string className, params string[] attributes)
        {
            string str = string.Format(CultureInfo.InvariantCulture, XAttributeClassFormat, new object[] { className, this.GetXAttributeValue(attributes) });
            writer.AddAttribute(HtmlTextWriterAttribute.Class, str);
        }

        /// <summary>
        /// The HTML attribute that carries an encoded value in the params overloads. It defaults to
        /// id, and subclasses may pick another.
        /// </summary>
        protected virtual HtmlTextWriterAttribute XAttribute
        {
            get
            {
                return HtmlTextWriterAttribute.Id;
            }
        }

        /// <summary>
        /// Takes name/value pairs, joins every item with ":" and numbers the result with the
        /// per-render counter. Validation comes before the early exit, so an empty or odd-length
        /// list throws even when encoding is off. For example, UniqueID "ctl01" gives hash "ctl01",
        /// and ("title","Go") at counter 0 returns ":ctl01.0:title:Go", leaving the counter at 1.
        /// </summary>
        public virtual string GetXAttributeValue(params string[] attributes)
        {
            if ((attributes.Length == 0) || ((attributes.Length % 2) != 0))
            {
                throw new ArgumentException("GetXAttributeValue accepts even number of parameters.");
            }
            if ((this._xhtmlRendering || (this._xAttributeHash == null)) || (this._xAttributeHash.Length <= 0))
            {
                return string.Empty;
            }
            this._attrBuilder.Remove(0, this._attrBuilder.Length);
            this._attrBuilder.Append(attributes[0]);
            for (int i = 1; i < attributes.Length; i++)
            {
                this._attrBuilder.Append(":");
                this._attrBuilder.Append(attributes[i]);
            }
            return string.Format(CultureInfo.InvariantCulture, XAttributeIdFormat, new object[] { this._xAttributeHash, this._xAttributeCounter++, this._attrBuilder.ToString() });
        }

        /// <summary>
        /// When no encoded value is available, each pair is written as a normal attribute instead,
        /// so the markup still carries the values.
        /// </summary>
        public virtual void AddXAttribute(HtmlTextWriter writer, params string[] attributes)
        {
            string xAttributeValue = this.GetXAttributeValue(attributes);
            if (xAttributeValue.Length > 0)
            {
                writer.AddAttribute(this.XAttribute, xAttributeValue);
            }
            else
            {
                for (int i = 0; i < attributes.Length; i += 2)
                {
                    writer.AddAttribute(attributes[i], attributes[i + 1]);
                }
            }
        }

        /// <summary>
        /// Returns markup text instead of writing to a writer. The encoded form is the XAttribute
        /// name, lowercased (so Id becomes "id"), with the value in quotes. The fallback writes
        /// name="value" pairs separated by spaces and skips pairs whose value is empty.
        /// </summary>
        public virtual string GetXAttributeString(params string[] attributes)
        {
            string xAttributeValue = this.GetXAttributeValue(attributes);
            if (xAttributeValue.Length > 0)
            {
                return string.Format(CultureInfo.InvariantCulture, "{0}=\"{1}\"", new object[] { this.XAttribute.ToString().ToLower(CultureInfo.InvariantCulture), xAttributeValue });
            }
            this._attrBuilder.Remove(0, this._attrBuilder.Length);
            for (int i = 0; i < attributes.Length; i += 2)
            {
                if (attributes[i + 1].Length > 0)
                {
                    this._attrBuilder.Append(string.Format(CultureInfo.InvariantCulture, "{0}=\"{1}\"", new object[] { attributes[i], attributes[i + 1] }));
                    if (i < (attributes.Length - 2))
                    {
                        this._attrBuilder.Append(" ");
                    }
                }
            }
            return this._attrBuilder.ToString();
        }

        /// <summary>
        /// Called at the start of each render. The counter always restarts at 0, and the hash is
        /// recomputed only when UniqueID differs from the last one seen. An id of up to 9
        /// characters is used with ':' replaced by '-', so "ctl00:a" becomes "ctl00-a". A longer id
        /// uses the absolute value of its string hash code, in decimal.
        /// </summary>
        public void InitializeXAttributes()
        {
            if (this._control != null)
            {
                string uniqueID = this._control.UniqueID;
                this._xAttributeCounter = 0;
                if (!uniqueID.Equals(this._xAttributeOldID))
                {
                    this._xAttributeOldID = uniqueID;
                    if (uniqueID.Length > 9)
                    {
                        // The hash is widened to long before negation, so int.MinValue becomes
                        // positive instead of overflowing.
                        long hashCode = uniqueID.GetHashCode();
                        if (hashCode < 0L)
                        {
                            hashCode = -hashCode;
                        }
                        this._xAttributeHash = hashCode.ToString(CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        this._xAttributeHash = uniqueID.Replace(':', '-');
                    }
                }
            }
        }

        /// <summary>
        /// Writes the single pair into the class attribute as is. It uses neither the hash nor the
        /// counter and does not check the rendering mode.
        /// </summary>
        public void AddXAttributeToClassName(HtmlTextWriter writer, string className, string attribute, string val)
        {
            string str = string.Format(CultureInfo.InvariantCulture, X1AttributeClassFormat, new object[] { className, attribute, val });
            writer.AddAttribute(HtmlTextWriterAttribute.Class, str);
        }

        /// <summary>
        /// Always writes to the id attribute, not the XAttribute property. It writes nothing when
        /// encoding is off, and there is no plain-attribute fallback.
        /// </summary>
        public void AddXAttribute(HtmlTextWriter writer, string attribute, string val)
        {
            if ((!this._xhtmlRendering && (this._xAttributeHash != null)) && (this._xAttributeHash.Length > 0))
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Id, string.Format(CultureInfo.InvariantCulture, X1AttributeIdFormat, new object[] { this._xAttributeHash, this._xAttributeCounter++, attribute, val }));
            }
        }

        /// <summary>
        /// StyleBot resolves the CSS class from the app-styling index. When an attribute is given,
        /// the class also carries the encoded pair; otherwise a non-empty class is written alone.
        /// </summary>
        internal void AddMainCssClassAttribute(HtmlTextWriter writer, string cssClass, int appStylingIndex, string attribute, string val)
        {
            cssClass = this.StyleBot.GetCssClassAttribute(cssClass, appStylingIndex);
            if ((attribute != null) && (attribute.Length > 0))
            {
                this.AddXAttributeToClassName(writer, cssClass, attribute, val);
            }
            else if (cssClass.Length > 0)
            {
                writer.AddAttribute(HtmlTextWriterAttribute.Class, cssClass);
            }
        }

        /// <summary>
        /// The client receives the server UniqueID as "uid". It receives "vse" as 0 when
        /// HandleSaveViewState has not yet run for this instance. Both are written before the base
        /// client properties.
        /// </summary>
        protected override void SaveClientProperties()
        {
            this.WriteClientOnlyProperty("uid", this._control.UniqueID);
            if (!this._viewStateEnabled)
            {
                this.WriteClientOnlyProperty("vse", 0);
            }
            base.SaveClientProperties();
        }
#region IClientState Members

        /// <summary>
        /// Client state goes into view state only when HandlePreRender did not run, such as for a
        /// control that was not rendered.
        /// </summary>
        public void HandleSaveViewState()
        {
            this._viewStateEnabled = true;
            if (!this._isControlVisible)
            {
                this.SaveClientStateToViewState();
            }
        }
        /// <summary>
        /// Control state is applied before client state is read back from view state, and
        /// LoadViewStateCalled reports true from then on.
        /// </summary>
        public void HandleLoadViewState()
        {
            this._loadViewStateCalled = true;
            this.ApplyControlState();
            this.LoadClientStateFromViewState();
        }

        /// <summary>
        /// Returns true unconditionally, overriding the base setting for delayed client collection
        /// loading.
        /// </summary>
        protected override bool DelayLoadingClientCollections
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Computed on first read if no render has computed it yet. HandleRenderContents
        /// recalculates it on every render.
        /// </summary>
        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public Unit WidthOfControl
        {
            get
            {
                if (!this._widthHeightOnceCalculated)
                {
                    this.CalculateWidthHeight();
                }
                return this._widthOfControl;
            }
        }

        [Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
        public Unit HeightOfControl
        {
            get
            {
                if (!this._widthHeightOnceCalculated)
                {
                    this.CalculateWidthHeight();
                }
                return this._heightOfControl;
            }
        }

        /// <summary>
        /// Uses the main control if it is a WebControl, otherwise the owning control. An inline
        /// style width or height wins and is parsed with invariant culture; otherwise the Width or
        /// Height property is used. For example, style "width:50%" gives 50%, while "width:abc"
        /// fails to parse, the error is swallowed, and control.Width is used. If neither object is
        /// a WebControl, nothing changes and the flag stays unset.
        /// </summary>
        public virtual void CalculateWidthHeight()
        {
            WebControl control = this._controlMain as WebControl;
            if (control == null)
            {
                control = this._control as WebControl;
            }
            if (control != null)
            {
                this._widthHeightOnceCalculated = true;
                // Both values are reset first so that a style removed since the last call does not
                // leave a stale size behind.
                this._widthOfControl = this._heightOfControl = Unit.Empty;
                string s = control.Attributes.CssStyle["width"];
                // A lowercase key is tried first and then an uppercase one, so a style written as
                // WIDTH is also found.
                if ((s == null) || (s.Length == 0))
                {
                    s = control.Attributes.CssStyle["WIDTH"];
                }
                if ((s != null) && (s.Length > 0))
                {
                    try
                    {
                        this._widthOfControl = Unit.Parse(s, CultureInfo.InvariantCulture);
                    }
                    catch (Exception)
                    {
                    }
                }
                if (this._widthOfControl.IsEmpty)
                {
                    this._widthOfControl = control.Width;
                }
                s = control.Attributes.CssStyle["height"];
                if ((s == null) || (s.Length == 0))
                {
                    s = control.Attributes.CssStyle["HEIGHT"];
                }
                if ((s != null) && (s.Length > 0))
                {
                    try
                    {
                        this._heightOfControl = Unit.Parse(s, CultureInfo.InvariantCulture);
                    }
                    catch (Exception)
                    {
                    }
                }
                if (this._heightOfControl.IsEmpty)
                {
                    this._heightOfControl = control.Height;
                }
            }
        }

#endregion
    }
}
