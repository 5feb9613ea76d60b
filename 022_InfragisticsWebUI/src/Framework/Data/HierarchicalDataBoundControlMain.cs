using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Script.Serialization;
using System.Data;
using Microsoft.Win32;
using System.Xml.Serialization;
using System.Web.UI.Design;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework.Data;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Security.Permissions;
using System.Security;


namespace Infragistics.Web.UI.Framework.Data
{
    /// <summary>
    /// Infragistics Specialized HierarchicalDataBoundControl implementation.
    /// </summary>
	public abstract class HierarchicalDataBoundControlMain : HierarchicalDataBoundControl, IDataBoundControl, IControlMain, INamingContainer, IPostBackDataHandler, IScriptControl, IControlCallback, IUltraLicensedComponent
	{
        #region members and constants
        /// <summary>
        /// Short keys under which RunBot stores DataSourceID and DataMember, so the values travel
        /// with the control's state instead of living in fields.
        /// </summary>
        private const string DataSourceIDID = "D2" ;
        private const string DataMemberID = "D3" ;
		
		private object _dataSource ;
		private object _currentDataSource;

		private DataBindingManager _dataBindingManager ;
		private RootItem _rootItem ; // root level ItemCollection.
		private DataBindingCollection _bindings;
		private bool _isDataBound;

		private RunBot _runBot;

        private RendererBase _renderer;

        /// <summary>
        /// Template container control.
        /// </summary>
		private Control _templateControl;

        UltraLicense license;
        #endregion

        /// <summary>
        /// initializes a new instance of the <see cref="Infragistics.Web.UI.Framework.Data.HierarchicalDataBoundControlMain"/> class.
        /// </summary>
		public HierarchicalDataBoundControlMain()
		{
            // LicenseManager.Validate can end in a NullReferenceException. That case is swallowed,
            // which leaves license null; Dispose and IUltraLicensedComponent.License both accept a
            // null license.
            try
            {
                license = LicenseManager.Validate(this.GetType(), this) as UltraLicense;
            }
            catch (NullReferenceException e)
            {
                // Null means community license, so do nothing
            }
 
		}

		/// <summary>
		/// Creates an item collection for this item.
		/// </summary>
		/// <param name="item">Parent item for the items collection.</param>
		/// <returns></returns>
        protected internal virtual HierarchicalObjectCollection CreateItemsCollection(HierarchicalUIObject item)
		{
            // Base returns null. Derived controls override this to supply the child collection for
            // an item.
            return null;
		}

        /// <summary>
        /// Creates a new item for this control.
        /// </summary>
        /// <returns></returns>
        protected internal virtual HierarchicalUIObject CreateItem()
        {
            // Base returns null. Derived controls override this to supply their own item type.
            return null;
        }
  
        /// <summary>
        /// data binding manager specific to the xam control. manages the data binding
        /// between the control and the data source control.
        /// </summary>
        protected internal DataBindingManager DataBindingManager
        {
            get
            {
                // Created lazily on first use through the overridable factory. If the factory is
                // not overridden the result is null and DataBind would fail when it dereferences
                // it.
                if (_dataBindingManager == null)
                {
                    _dataBindingManager = CreateDataBindingManager(this);
                }
                return _dataBindingManager;
            }
        }

		/// <summary>
		/// Databindings collection specific to hierarchical databound controls.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Browsable(false)]
		public DataBindingCollection DataBindings
		{
			get 
			{
				if (_bindings == null)
				{
					_bindings = new DataBindingCollection();
				}
				return _bindings;
			}
		}

		/// <summary>
		/// Root item of the xam control. usually contains a single item of type xamHierarchicalItem.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public RootItem RootItem
		{
			get
			{
				// Created on first access, so a control that never touches its items does not
				// allocate a root.
				if (_rootItem == null)
				{
					_rootItem = new RootItem(this);
				}
				return _rootItem;
			}
		}

        /// <summary>
        /// Sets the string value of the DataSource, more to do with sql data source 
        /// control but may be of use for other new data source controls.
        /// </summary>
        [DefaultValue("")]
        [LocalizedCategory("LC_Data")]
		public override string DataSourceID
        {
            get
            {
                // An unset value reads as empty rather than null, so the Length checks in DataBind
                // and GetDataSource are always safe.
                return RunBot.GetValue(DataSourceIDID, String.Empty);
            }
            set
            {
                RunBot.SetValue(DataSourceIDID, value);
                // Flags the control for rebinding, the same as a change to DataSource or
                // DataMember.
                OnDataPropertyChanged();
            }
        }

        /// <summary>
        /// ADO.NET style DataSet instance.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public override object DataSource
        {
            get
            {
                return _dataSource;
            }
            set
            {
                // Held only in a field and not in RunBot state, so it is not kept across round
                // trips and must be assigned again on every request.
                _dataSource = value;
                OnDataPropertyChanged();
            }
        }

        /// <summary>
        /// Takes a tablename from the DataSet as the data source for the xam control.
        /// </summary>
        [LocalizedCategory("LC_Data")]
        [DefaultValue("")]
        public String DataMember
        {
            get
            {
                return RunBot.GetValue(DataMemberID, String.Empty);
            }
            set
            {
                RunBot.SetValue(DataMemberID, value);
                OnDataPropertyChanged();
            }
        }

        /// <summary>
        /// <see cref="System.Web.UI.WebControls.WebControl"/>
        /// </summary>
        /// <param name="e"></param>
        protected override void OnInit(EventArgs e)
        {
             base.OnInit(e);

            // StyleBot and RunBot are hooked up before post-back registration and templates,
            // because later steps read state through RunBot.
            StyleBot.HandleOnInit(this);
            RunBot.HandleOnInit(Context);

            if (this.Page != null)
            {
                // Registers the control so LoadPostData runs on every post-back, even when the
                // browser sends no field named after the control.
                Page.RegisterRequiresPostBack(this);
            }

            // Also called from CreateChildControls and OnPreRender, so whichever runs first
            // creates the templates. Overrides must therefore tolerate repeated calls.
            EnsureTemplates();
        }

        /// <summary>
        /// <see cref="System.Web.UI.WebControls.WebControl"/>
        /// </summary>
        /// <param name="e"></param>
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        /// <summary>
        /// <see cref="System.Web.UI.WebControls.WebControl"/>
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e); 

            if (! DesignMode)
            {
                try
                {
                    // GetCurrent yields null when the page has no ScriptManager. The resulting
                    // NullReferenceException is turned into a clearer InvalidOperationException.
                    ScriptManager.GetCurrent(Page).RegisterScriptControl<HierarchicalDataBoundControlMain>(this);
                }
                catch(NullReferenceException) 
                {
                    throw new InvalidOperationException(SR.GetString("EX_NoScriptManager"));
                }
            }

           // Styles and templates are settled after script registration, and RunBot's pre-render
           // handling runs last.
           StyleBot.HandlePreRender();

           EnsureTemplates();
           RunBot.HandlePreRender();
        }

        #region Compliance with DataBoundControl 
		/// <summary>
		/// Overloaded databind that executes the binding process, taking into account
		/// hierarchical datasources and invoking the events accordingly in the specific
		/// order.
		/// </summary>
        public override void DataBind() 
        {
            // On a first request the binding is done only once. On a post-back an explicit
            // DataBind always binds again.
            if (_isDataBound && Page != null && !Page.IsPostBack) 
            {
                // Caller has already bound the control, so don't re-bind.
                return;
            }

            OnDataBinding(EventArgs.Empty);

            // DataSource and DataSourceID are mutually exclusive. When both are set binding fails,
            // and it fails after OnDataBinding has already been raised.
            if (DataSource != null && DataSourceID.Length > 0) {
                throw new InvalidOperationException(SR.GetString("DataBot_MultipleDataSources", ID));
            }

			_currentDataSource = GetDataSource();
			
            // Do not perform databinding if we have no bindings.
			if (DataBindings == null)
				return;

            // Even if we do have a data source and we're told to bind, we might not have any data because
            // there's no data sebmitted and the data source requires it. We do not want to throw, but just
            // stay quiet about it.
            if (_currentDataSource == null) {
                // With no data source the control is marked as not needing a bind, so the
                // framework does not keep retrying. MarkAsDataBound, _isDataBound and OnDataBound
                // are all skipped in this case.
                RequiresDataBinding = false;
                return;
            }

			// Do the actual binding process that take into account the hierarchical data, returning
			// the number of master values. If the datasource is a scalar set, the code will
			// consider it as one master row and do the binding accordingly.
			DataBindingManager.DataBind(_currentDataSource);

            // Order matters here: the flags are set before OnDataBound so that handlers see the
            // control as already bound.
            RequiresDataBinding = false;
            MarkAsDataBound();
            _isDataBound = true;

            OnDataBound(EventArgs.Empty);
        }

		/// <summary>
		/// Resolves what to bind to. A direct DataSource object wins when no ID is set; otherwise
		/// the data source control with that ID is returned, not its data. Returns null when
		/// neither is set.
		/// </summary>
		protected virtual object GetDataSource()
		{
            if (DataSourceID.Length == 0 && DataSource != null) {
                return DataSource;
            }

			string dataSourceID = DataSourceID;

			if (dataSourceID.Length > 0) 
            {
				Control c = DataBot.FindDataSourceControl(this, dataSourceID);
				if (c == null) {
					// A DataSourceID naming no control is treated as a configuration error rather
					// than as "no data".
					throw new Exception(SR.GetString("DataBot_DataSourceDoesntExist", ID, dataSourceID));
				}
				return c;
			}

			return null;
		}

        /// <summary>
        /// Event handler for when the ViewChanged event fires on the data source
        /// control.
        /// </summary>
        protected virtual void OnDataSourceViewChanged(object sender, EventArgs e)
		{
            // Only marks the control dirty. The actual rebind happens later, for example in
            // RaisePostDataChangedEvent.
            RequiresDataBinding = true;
        }
		#endregion


        /// <summary>
        /// Used to determine if the control is already databound.
        /// </summary>
        protected bool IsDataBound
        {
            get { return _isDataBound; }
        }

        /// <summary>
        /// createe object that allows the manipiulation of control behaviors.
        /// </summary>
        protected RunBot RunBot
        {
            get
            {
                if (_runBot == null)
                {
                     // Created on first use through CreateRunBot. Nearly every property and
                     // lifecycle step goes through this instance.
                     _runBot = CreateRunBot();
                }
                return _runBot;
            }
        }

        /// <summary>
        /// Creates a new RunBot instance
        /// </summary>
        /// <returns></returns>
        protected virtual RunBot CreateRunBot()
        {
            return new RunBot(this);
        }

        /// <summary>
        /// creates and maintains the appstyling
        /// </summary>
        protected StyleBot StyleBot
        {
            get { return RunBot.StyleBot; }
        }

        #region ClientEvents

        /// <summary>
        /// Create a new instance of the client events object that is derived from 
        /// <see cref="ClientEventsBase"/>
        /// </summary>
        /// <returns></returns>
        protected virtual ClientEventsBase CreateClientEvents()
        {
            return null;
        }

        /// <summary>
        /// Lazily asks the derived class for its client-events object. The result may be null when
        /// CreateClientEvents is not overridden.
        /// </summary>
        protected ClientEventsBase GetClientEventsObject()
        {
            if (RunBot.ClientEvents == null)
            {
                RunBot.ClientEvents = CreateClientEvents();
            }
            return RunBot.ClientEvents;
        }

        /// <summary>
        /// Method registered with the designer infrastructure via an attribute, which 
        /// is called when the Client event property is evaluated.  Serialization of 
        /// this property will not occur when this method returns false.
        /// </summary>
        /// <returns></returns>
        [EditorBrowsable(EditorBrowsableState.Never)]
        protected bool ShouldSerializeClientEvents()
        {
            // Client events are written to markup only when they exist and hold at least one
            // handler.
            return RunBot.HasClientEvents && !RunBot.ClientEvents.IsEmpty;
        }

        [EditorBrowsable(EditorBrowsableState.Never)]
        public void ResetClientEvents()
        {
            if (ShouldSerializeClientEvents())
            {
                RunBot.ClientEvents.Reset();
            }
        }
#endregion


        /// <summary>
        /// Renderer for the control.
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public RendererBase Renderer
        {
            get
            {
                if (_renderer == null)
                {
                    // The new renderer is given the control, RunBot and StyleBot before first use.
                    // A renderer assigned through the setter skips this wiring.
                    _renderer = CreateRenderer();
                    _renderer._control = this;
                    _renderer._runBot = RunBot;
                    _renderer._styleBot = StyleBot;
                }
                return _renderer;
            }
            set
            {
                _renderer = value;
            }
        }

        /// <summary>
        /// Creates a new renderer for the control.
        /// </summary>
        /// <returns></returns>
        protected virtual RendererBase CreateRenderer()
        {
            return null;
        }

        #region IScriptControl Members

        IEnumerable<ScriptDescriptor> IScriptControl.GetScriptDescriptors()
        {
            // The client behaviour type is always "ExtenderBase", targeting this control's
            // element.
            ScriptBehaviorDescriptor descriptor = new ScriptBehaviorDescriptor("ExtenderBase", ClientID);
            // Gives the client behaviour the same ID as the element, so the client side can find
            // the component by the control's ClientID.
            descriptor.ID = ClientID; //Fix to avoid setting this exception: Unable to set the 'el' property. Target element 'ctrl_detailsView'. Target element 'ctrl'.
            RunBot.PopulateScriptDescriptor(descriptor);
            yield return descriptor;
            yield break;
        }

        /// <summary>
        /// Retrieve the script references from the RunBot class
        /// </summary>
        /// <returns></returns>
        IEnumerable<ScriptReference> IScriptControl.GetScriptReferences()
        {
            return RunBot.GetScriptReferences();
        }

        RunBot IControlMain.RunBot
        {
            get { return RunBot; }
        }

        Control IControlMain.TemplateContainerControl
        {
            get { return this.TemplateContainerControl; }
        }

        protected override void RenderContents(HtmlTextWriter writer)
        {
            // All markup is produced by RunBot using the renderer; the base WebControl rendering
            // is not used.
            RunBot.HandleRenderContents(writer, Renderer);
        }

        protected override void CreateChildControls()
        {
            base.CreateChildControls();
            // Client data posted from the browser is loaded before templates are ensured, so
            // templates see the restored state.
            RunBot.LoadClientData();
            EnsureTemplates();
        }

        protected override void Render(HtmlTextWriter writer)
        {
            // Renders contents directly with no outer tag from WebControl.Render, then registers
            // the script descriptors after the markup is written.
            RenderContents(writer);
            
            RunBot.RegisterScriptDescriptors();
        }

        #endregion

        #region AppStyling

        [DefaultValue("")]
        [Editor("Infragistics.Web.UI.DesignerFx.StyleSetNameEditor", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedCategory("LC_AppStyling")]
        [LocalizedDescription("LD_StyleSetName")]
        public string StyleSetName
        {
            get { return RunBot.StyleSetName; }
            set
            {
                RunBot.StyleSetName = value;
            }
        }

        [LocalizedDescription("LD_StyleSetPath")]
        [LocalizedCategory("LC_AppStyling")]
        [DefaultValue("")]
        public string StyleSetPath
        {
            get { return RunBot.StyleSetPath; }
            set
            {
                RunBot.StyleSetPath = value;
            }
        }

        #endregion


        #region Templates

        public virtual void EnsureTemplates()
        {
            
        }

        public virtual void ClearTemplates()
        {
        }

        /// <summary>
        /// Always returns a live instance of the template container control.
        /// </summary>
        protected internal virtual Control TemplateContainerControl
        {
            get
            {
                if (_templateControl == null)
                {
                    // RunBot creates the container once; the same instance is returned afterwards.
                    _templateControl = RunBot.CreateTemplateContainerControl();
                }
                return _templateControl;
            }
        }

        #endregion
        
        #region ViewState
        protected override object SaveViewState()
        {
            RunBot.HandleSaveViewState();

            // Fixed four-slot layout: base state, client events, RunBot and ControlStyle.
            // LoadViewState reads the slots by the same positions, so their order must not change.
            return new ArrayList(4){
                base.SaveViewState(),
                 !RunBot.HasClientEvents ? null : ((IStateManager)RunBot.ClientEvents).SaveViewState(),
                ((IStateManager)RunBot).SaveViewState(),
                ((IStateManager)ControlStyle).SaveViewState()
                };
        }

        protected override void LoadViewState(object savedState)
        {
            ArrayList state = savedState as ArrayList;

            // Any other shape of saved state is ignored, but RunBot.HandleLoadViewState still
            // runs.
            if (state != null && state.Count > 1)
            {
                base.LoadViewState(state[0]);

                if (state[1] != null)
                {
                    //Load Client Events (if any)
                    ClientEventsBase events = GetClientEventsObject();
                    // Saved client events are dropped when the current control no longer creates a
                    // client-events object.
                    if(events != null){
                        ((IStateManager)events).LoadViewState(state[1]);
                    }
                }

                if(state[2] != null)
                {
                    ((IStateManager)RunBot).LoadViewState(state[2]);
                }

                if(state[3] != null)
                {
                    ((IStateManager)ControlStyle).LoadViewState(state[3]);
                }
            }

            RunBot.HandleLoadViewState();
        }

        protected override void TrackViewState()
        {
            base.TrackViewState();

            // Client events and RunBot must track changes too; otherwise edits made after this
            // point would not be saved.
            ClientEventsBase events = GetClientEventsObject();
            if (events != null)
            {
                ((IStateManager)events).TrackViewState();
            }

            ((IStateManager)RunBot).TrackViewState();
        }
        #endregion


        #region IPostBackDataHandler Members

        public bool LoadPostData(string postDataKey, System.Collections.Specialized.NameValueCollection postCollection)
        {
            return _runBot.HandleLoadPostData(postDataKey, postCollection);
        }

        void IPostBackDataHandler.RaisePostDataChangedEvent()
        {
            RaisePostDataChangedEvent();
        }

        protected virtual void RaisePostDataChangedEvent()
        {

            // Rebinds when a data source view change or a property change requested it during
            // post-data processing.
            if (this.RequiresDataBinding == true) 
            {
                DataBind();
            }
            // RunBot then raises its own change notifications, after the data is current.
            _runBot.HandleRaisePostDataChangedEvent();
        }

        #endregion

        #region IControlCallback Members

        void IControlCallback.CallbackCreated(CallbackObject callbackObject)
        {
            CallbackCreated(callbackObject);
        }

        void IControlCallback.CallbackRender(CallbackObject callbackObject)
        {
            CallbackRender(callbackObject);
        }

        void IControlCallback.RaiseCallbackEvent(string argument)
        {
            // Callback arguments are handled entirely by RunBot.
            RunBot.HandleRaiseCallbackEvent(argument);
        }

        protected virtual void CallbackCreated(CallbackObject callbackObject)
        {
        }

        protected virtual void CallbackRender(CallbackObject callbackObject)
        {
        }

        #endregion

        #region IDataBoundControl Members

        DataSourceSelectArguments IDataBoundControl.CreateDataSourceSelectArguments()
        {
            return CreateDataSourceSelectArguments() ;
        }

        protected virtual DataSourceSelectArguments CreateDataSourceSelectArguments()
        {
            return new DataSourceSelectArguments();
        }

        string IDataBoundControl.DataKeyFields
        {
            get 
            {
                // The control exposes no data key fields; values assigned here are discarded.
                return String.Empty ;
            }
            set
            {
            }
        }

        void IDataBoundControl.ClearDataItems()
        {
            ClearDataItems();
        }

        protected virtual void ClearDataItems()
        {
        }

        #endregion

        /// <summary>
        /// Base returns null. Derived controls that bind data must override this.
        /// </summary>
        protected virtual DataBindingManager CreateDataBindingManager(WebControl control)
        {
            return null;
        }

        /// <summary>
        /// Applies changes made by control state properties.
        /// </summary>
        protected internal virtual void ApplyControlState()
        {
        }

        public override void Dispose()
        {
            if (license != null)
            {
                // Releases the license once and clears it, so a second Dispose does nothing.
                license.Dispose();
                license = null;
            }

            base.Dispose();
        }

        UltraLicense IUltraLicensedComponent.License
        {
            get
            {
                return this.license;
            }
        }

        #region External Accessible properties

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Unit WidthOfControl
        {
            // Exposes the size RunBot computes, for outside callers; hidden from designers and
            // IntelliSense.
            get { return RunBot.WidthOfControl; }
        }

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public Unit HeightOfControl
        {
            get { return RunBot.HeightOfControl; }
        }
        #endregion 
    }
}
