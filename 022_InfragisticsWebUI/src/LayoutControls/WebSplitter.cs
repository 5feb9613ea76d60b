#region Using directives

using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Security;
using System.Security.Permissions;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.Design;
using System.Web.UI.Design.WebControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using Infragistics.Web.UI.Framework;
using System.Diagnostics.CodeAnalysis;

#endregion // Using directives

namespace Infragistics.Web.UI.LayoutControls
{
	#region Web Splitter

    /// <summary>
    /// A splitter control is used to split the browser page into multiple panes. The inner panes are defined with <see cref="SplitterPane"/>
    /// controls. This control enables end users to resize panes, collapse any pane or go between panes when using the keyboard.
    /// </summary>
    [Designer("Infragistics.Web.UI.Design.SplitterDesigner,Pelvalio.Web.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb")]
    [ToolboxData("<{0}:WebSplitter runat=server Width=\"300px\" Height=\"200px\">" +
        "<Panes>" +
        "<{0}:SplitterPane runat=\"server\"></{0}:SplitterPane>" +
        "<{0}:SplitterPane runat=\"server\"></{0}:SplitterPane></Panes>" +
        "</{0}:WebSplitter>")]
    [ParseChildren(true), PersistChildren(false)]
	[UltraLicense("WebSplitter")]
	[LicenseProvider(typeof(UltraLicenseProvider))]
    public class WebSplitter : LayoutControl
    {
		#region Constants

        /// <summary>
        /// Short keys under which each property is stored in the RunBot state. Changing a key
        /// breaks reading state that was saved under the old key.
        /// </summary>
        private const string OrientationID			= "O";
        private const string ResizeWithBrowserID	= "W";
        private const string UpdateChildControlsByAsyncPostBackID		= "U";
		
		/// <summary>
		/// The CSS class keys share a "C" prefix and must stay distinct from each other and from
		/// the keys above.
		/// </summary>
		private const string CssClassID				= "CC";
		private const string PaneCssClassID			= "CP";
        private const string SplitBarCssClassID     = "CB";
        private const string SplitBarHoverCssClassID = "CBH";
        private const string SplitBarPressedCssClassID = "CBP";
        private const string SplitBarShadowCssClassID = "CBS";
        private const string SplitBarShadowLimitCssClassID = "CBL";
        private const string CollapseSplitBarButtonCssClassID = "CBC";
        private const string SplitBarThicknessCssClassID = "CBT";
        #endregion //Constants

		#region Member Variables

		private SplitterPaneCollection _panes;
		private SplitterBar _splitterBar;
		private SplitterAutoPostBackFlags _autoPostBackFlags;
		private bool _async;
		#endregion //Member Variables

		#region Properties

		#region Orientation

        /// <summary>
        /// Gets or sets the orientation of the splitter panes. The orientation determines whether the panes are arranged vertically or horizontally with respect to each other.
        /// </summary>
        [LocalizedDescription("LD_WebSplitter_P_Orientation")]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue( Orientation.Vertical ) ]
        public Orientation Orientation
        {
			get 
			{ 
				// The value is stored as an int and cast back to the enum. When nothing is stored,
				// the result is Vertical, matching the DefaultValue attribute.
				return (Orientation)this.RunBot.GetValue(OrientationID, (int)Orientation.Vertical); 
			}
			set 
			{
				// Stored as an int so it matches the int default used by the getter.
				this.RunBot.SetValue(OrientationID, (int)value ); 
			}
        }
		#endregion // Orientation	

		#region ResizeWithBrowser

        /// <summary>
        /// Gets or sets whether the panes automatically resize together with the page when it is resized.
        /// </summary>
        [LocalizedDescription("LD_WebSplitter_P_ResizeWithBrowser")]
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue( true )]
        public bool ResizeWithBrowser
        {
			// The default passed here must stay equal to the DefaultValue attribute (true), or the
			// designer will persist values it treats as non-default.
			get { return this.RunBot.GetValue(ResizeWithBrowserID, true); }
			set { this.RunBot.SetValue(ResizeWithBrowserID, value); }

        }
		#endregion // ResizeWithBrowser

		#region UpdateChildControlsByAsyncPostBack

		/// <summary>
		/// When *true* the child controls of the panes contained in the Splitter 
		/// control are updated via async postback (partial postback); otherwise, 
		/// if *false*, the Splitter control renders in async mode during a callback.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(true)]
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public bool UpdateChildControlsByAsyncPostBack
		{
			// When this is false, CallbackRender switches the control into async mode for that
			// callback.
			get { return this.RunBot.GetValue(UpdateChildControlsByAsyncPostBackID, true); }
			set { this.RunBot.SetValue(UpdateChildControlsByAsyncPostBackID, value); }
		}

		#endregion // UpdateChildControlsByAsyncPostBack

		#region CssClass

		/// <summary>
		/// Gets or sets a string for the CSS Class of the element representing this control.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_P_CssClass")]
		[DefaultValue("")]
		public string CssClass
		{
			// Reads as an empty string, never null, when no class is stored.
			get { return this.RunBot.GetValue(CssClassID, string.Empty); }
			set { this.RunBot.SetValue(CssClassID, value); }
		}
		#endregion CssClass

		#region PaneCssClass
        /// <summary>
        /// Gets or sets the CSS class name that will be applied on a pane if it is not individually set through <see cref="Infragistics.Web.UI.LayoutControls.SplitterPane.CssClass">CssClass</see> property.
        /// </summary>
        [LocalizedDescription("LD_WebSplitter_P_PaneCssClass")]
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue("")]
        public string PaneCssClass
        {
			// Only used for panes that have no CssClass of their own.
			get { return this.RunBot.GetValue( PaneCssClassID, string.Empty); }
			set
			{
				this.RunBot.SetValue( PaneCssClassID, value); 
			}
        }
        #endregion //PaneCssClass

		#region DynamicResize
		/// <summary>
		/// Gets or sets whether the pane is being resized dynamically. If true, the layout is resized as the mouse pointer is moving. If false, the layout is resized only upon button 1 release.
		/// </summary>
		[LocalizedDescription("LD_WebSplitter_P_DynamicResize")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(false)]
		public bool DynamicResize
        {
			// This property uses the numeric slot 1 instead of a string key like the others.
			get { return this.RunBot.GetValue((int)SplitterProps.DynamicResize, false); }
			set { this.RunBot.SetValue((int)SplitterProps.DynamicResize, value); }
        }
		#endregion //DynamicResize

		#region AccessKey
		/// <summary>
		/// Though this property is exposed, it is not used by the WebSplitter.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override string AccessKey 
		{
			// Passes straight through to the base control. It only exists so the attributes can
			// hide it from the designer and IntelliSense.
			get { return base.AccessKey; }
			set { base.AccessKey = value; }
		}

		#endregion AccessKey

		#region ClientEvents
        /// <summary>
        /// Gets an instance of a <see cref="Infragistics.Web.UI.LayoutControls.SplitterClientEvents"/> object which lets you set the name of the JavaScript functions that will be used as event handlers for Splitter events.
        /// </summary>
		[LocalizedCategory("LC_Behavior")]	
		[LocalizedDescription("LD_P_ClientEvents")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Content)]
        public SplitterClientEvents ClientEvents
        {
			get
			{
				// The base class creates this object through CreateClientEvents, so the cast holds
				// as long as that override returns a SplitterClientEvents.
				return (SplitterClientEvents)this.GetClientEventsObject();
			}
        }

		/// <summary>
		/// Creates a new instance of a ClientEvents Object.
		/// </summary>
		/// <returns></returns>
		protected override ClientEventsBase CreateClientEvents()
		{
			// Passes the current tracking flag so that client event names set after TrackViewState
			// are recorded in view state.
			return new SplitterClientEvents(this, this.IsTrackingViewState);
		}
		#endregion //ClientEvents

		#region SplitterBar

        /// <summary>
        /// Gets an instance of a <see cref="Infragistics.Web.UI.LayoutControls.SplitterBar"/> object representing the collection of shared visuals for all splitter bars.
        /// </summary>
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_WebSplitter_P_SplitterBar")]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Content)]
		[NotifyParentProperty(true)]
		public SplitterBar SplitterBar
		{
			get
			{
				// Created on first access. A bar made after TrackViewState starts out tracking,
				// which matches the flag passed to the constructor.
				if (this._splitterBar==null)
					this._splitterBar = new SplitterBar(this.IsTrackingViewState);

				return this._splitterBar;
			}
		}

		/// <summary>
		/// Indicates whether the SplitterBar should be serialized
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeSplitterBar()
		{
			// A bar that was never touched or is still empty is not persisted into the page
			// markup.
			return (this._splitterBar != null && this._splitterBar.IsEmpty == false);
		}

		/// <summary>
		/// Resets the SplitterBar
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetSplitterBar()
		{
			// Only resets when there is something to clear, so reading the property here cannot
			// create a new instance.
			if (this.ShouldSerializeSplitterBar())
				this.SplitterBar.Reset();
		}
		#endregion //SplitterBar 
    
		#region AutoPostBackFlags

        /// <summary>
        /// Gets an instance of a <see cref="Infragistics.Web.UI.LayoutControls.SplitterAutoPostBackFlags"/> object representing the collection of configurable flags for split events that result in a postback
        /// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WebSplitter_P_AutoPostBackFlags")]
        [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Content)]
		public SplitterAutoPostBackFlags AutoPostBackFlags
		{
			get
			{
				// Created on first access, with the same tracking rule as SplitterBar.
				if (this._autoPostBackFlags==null)
					this._autoPostBackFlags = new SplitterAutoPostBackFlags(this.IsTrackingViewState);

				return this._autoPostBackFlags;
			}
		}

		/// <summary>
		/// Indicates whether the AutoPostBackFlags should be serialized
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeAutoPostBackFlags()
		{
			// Like ShouldSerializeSplitterBar, untouched or empty flags are not persisted.
			return (this._autoPostBackFlags != null && this._autoPostBackFlags.IsEmpty == false);
		}

		/// <summary>
		/// Resets the AutoPostBackFlags
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetAutoPostBackFlags()
		{
			if (this.ShouldSerializeAutoPostBackFlags())
				this.AutoPostBackFlags.Reset();
		}

		#endregion AutoPostBackFlags

		#region Panes

        /// <summary>
        /// Gets an instance of a <see cref="Infragistics.Web.UI.LayoutControls.SplitterPaneCollection"/> object containing all the static panes that will be rendered by the installed renderer
        /// </summary>
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WebSplitter_P_Panes")]
        [EditorAttribute("Infragistics.Web.UI.Design.ItemCollectionTypeEditor,Pelvalio.Web.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
        public SplitterPaneCollection Panes
		{
			// Created on first access. The first read also adds a placeholder control to Controls,
			// which the collection is tied to through InitializeReferences.
			get
			{
				if (this._panes == null)
				{
					// This empty Control is handed to the collection together with the splitter.
					// It is added to Controls before the collection is created.
					Control dummyControl = new Control();
					this.Controls.Add(dummyControl);

					// Do not use the 'new SplitterPaneCollection' statement to create a collection
					// because the renderers/derived control may create a derived collection providing
					// their own functionality.
					this._panes = this.CreateLayoutPaneCollection();
					// Ties the collection to this splitter and to the placeholder control. This
					// must run before the collection is handed out.
					this._panes.InitializeReferences(this, dummyControl);
				}
				return this._panes;
			}
		}

		/// <summary>
		/// Indicates whether the Panes collection should be serialized
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializePanes()
		{
			// An empty collection is treated the same as one that was never created, so it is not
			// persisted.
			return (this._panes != null && this._panes.Count > 0);
		}

		/// <summary>
		/// Resets the Panes collection
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetPanes()
		{
			// Clears only when there are panes, so the collection and its placeholder control are
			// not created just to be reset.
			if (this.ShouldSerializePanes())
				this.Panes.Clear();
		}

		#endregion //Panes

		#endregion //Properties

		#region Methods

		#region Public Methods 

		/// <summary>
		/// Factory method to create a <see cref="SplitterPane"/> instance.
		/// </summary>
		/// <returns>The created <see cref="SplitterPane"/> instance</returns>
		/// <remarks>This method is used for internal purposes so that the design behavior could work properly.</remarks>
		protected internal override LayoutPane CreateLayoutPane()
		{
			// Overridden so that the base framework and the designer create panes of the
			// SplitterPane type.
			return new SplitterPane();
		}
		#endregion //Public Methods

		#region Protected Methods

		/// <summary>
		/// A factory method to create a <see cref="SplitterPaneCollection"/> instance.
		/// </summary>
		/// <returns>The created <see cref="SplitterPaneCollection"/> instance</returns>
		/// <remarks>This method is used for internal purposes so that the design behavior could work properly.</remarks>
		protected virtual SplitterPaneCollection CreateLayoutPaneCollection()
		{
			// Derived splitters can return a specialized collection here. The Panes getter always
			// creates its collection through this method.
			return new SplitterPaneCollection();
		}

		/// <summary>
		/// A factory method to create a new <see cref="RendererBase"/> instance.
		/// </summary>
		/// <returns>The created <see cref="RendererBase"/> instance</returns>
		protected override RendererBase CreateRenderer()
		{
			// Rendering for this control is done by SplitterRenderer.
			return new SplitterRenderer();
		}

		/// <summary>
		/// A factory method to create a <see cref="RunBot"/> instance
		/// </summary>
		/// <returns>The created <see cref="RunBot"/> instance</returns>
		protected override RunBot CreateRunBot()
		{
			// SplitterBot holds the property state that the properties above read through RunBot.
			return new SplitterBot(this);
		}
		#endregion //Protected Methods

		#region Overridden Methods

		#region EnsureTemplates

		/// <summary>
        /// This method is intended to override the default behavior of only instantiating the templates retrieved during invocation
        /// of <see cref="Infragistics.Web.UI.Framework.CompositeUIElement.FindTemplate"/> or <see cref="Infragistics.Web.UI.Framework.CompositeUIElement.GetTemplate"/> methods and 
        /// those that have been directly assigned through <see cref="Infragistics.Web.UI.Framework.ObjectBase.Template"/> property, in which case all templates will be instantiated
        /// right away.
        /// 
        /// Useful when the user need to complete in an early stage his custom logic by performing lookup on templates and we need to make
        /// sure that all serialized templates have already been instantiated and not only those that happened to have been visited by FindControl walk.
        /// </summary>
        public override void EnsureTemplates()
        {
                // Walks every pane so that all of their templates are instantiated, not only those
                // already reached by a FindControl lookup.
                foreach (SplitterPane pane in this.Panes)
                {
                    // HasTemplate is checked first so that a template that already exists is not
                    // instantiated a second time.
                    if (!pane.HasTemplate && pane.Template != null)
                        this.RunBot.InstantiateTemplate(pane, pane.Template);
                }
        }
		

		#endregion //EnsureTemplates

		#region Viewstate methods

		/// <summary>
		/// Saves the changes to the server control's view state.
		/// </summary>
		/// <returns>An object that contains the current view state of the control; otherwise, if there is no view state associated with the control, a null reference (Nothing in Visual Basic).</returns>
		protected override object SaveAdditionalViewState()
		{
			// Each slot stays null for a part that was never created or that has no changes to
			// save.
			object panesState = null;
			object splitterBarState = null;
			object autoPostBackFlagsState = null;
            // The backing fields are read here instead of the properties, so saving never creates
            // objects just to save them.
            if (this._panes != null)
                panesState = ((IStateManager)this._panes).SaveViewState();

            if (this._splitterBar != null)
                splitterBarState = ((IStateManager)this._splitterBar).SaveViewState();

            if (this._autoPostBackFlags != null)
                autoPostBackFlagsState = ((IStateManager)this._autoPostBackFlags).SaveViewState();

            // only return a valid object if we actually have some state to write
            if (panesState != null || splitterBarState != null || autoPostBackFlagsState != null )
				return new Object[] { panesState, splitterBarState, autoPostBackFlagsState };

			// Returning null when all three parts are null keeps view state from growing for an
			// unchanged splitter.
			return null;
		}
 
		/// <summary>
		/// Loads any saved state to the control.
		/// </summary>
		/// <param name="savedState">The saved state</param>
		protected override void LoadAdditionalViewState(object savedState)
		{
			// Expects the three-slot array written by SaveAdditionalViewState, in the order panes,
			// bar, flags. Anything else is ignored.
			Object[] state = savedState as Object[];
			if (state == null || state.Length < 3)
				return;

			// Reading the properties here creates the objects before state is loaded into them.
			// For Panes, this also adds the placeholder control.
			if (state[0] != null)
				((IStateManager)this.Panes).LoadViewState(state[0]);

			if (state[1] != null)
				((IStateManager)this.SplitterBar).LoadViewState(state[1]);

			if (state[2] != null)
				((IStateManager)this.AutoPostBackFlags).LoadViewState(state[2]);
		}

		/// <summary>
		/// Overridden. Saves any server view state changes that have occurred since the time the page was posted back to the server.
		/// </summary>
		protected override void TrackViewState()
		{
			// Tracking starts on the base first, then on each child object. The properties create
			// any missing child, so changes made later are all recorded.
			base.TrackViewState();

			((IStateManager)this.Panes).TrackViewState();
			((IStateManager)this.SplitterBar).TrackViewState();
			((IStateManager)this.AutoPostBackFlags).TrackViewState();
		}
		#endregion //Viewstate methods

		#endregion //Overridden Methods

		#endregion //Methods

		#region Constants

		/// <summary>
		/// Keys used in the Events list for server-side events. Each event's add, remove and raise
		/// code must use the same key.
		/// </summary>
		internal const string ServerEvent_Collapsed = "Collapsed";
		internal const string ServerEvent_Expanded = "Expanded";
		internal const string ServerEvent_SplitterPaneSizeChanged = "SizeChanged";
		internal const string ServerEvent_SplitterBarPositionChanged = "BarPosition";
		#endregion //Constants

		#region Events

		#region Collapsed
		/// <summary>
		/// Event fired after a pane is collapsed.
		/// </summary>
		[LocalizedDescription("LD_WebSplitter_E_Collapsed")]
		public event SplitterPaneCollapsedEventHandler Collapsed
		{
			add { Events.AddHandler(ServerEvent_Collapsed, value); }
			remove { Events.RemoveHandler(ServerEvent_Collapsed, value); }
		}
		#endregion //Collapsed

		#region Expanded
		/// <summary>
		/// Event fired after a pane has expanded.
		/// </summary>
		[LocalizedDescription("LD_WebSplitter_E_Expanded")]
		public event SplitterPaneExpandedEventHandler Expanded
		{
			add { Events.AddHandler(ServerEvent_Expanded, value); }
			remove { Events.RemoveHandler(ServerEvent_Expanded, value); }
		}
		#endregion //Expanded

		#region SplitterPaneSizeChanged
		/// <summary>
		/// Event fired after the size of a pane has been changed.
		/// </summary>
		[LocalizedDescription("LD_WebSplitter_E_SplitterPaneSizeChanged")]
		public event SplitterPaneSizeChangedEventHandler SplitterPaneSizeChanged
		{
			add { Events.AddHandler(ServerEvent_SplitterPaneSizeChanged, value); }
			remove { Events.RemoveHandler(ServerEvent_SplitterPaneSizeChanged, value); }
		}
		#endregion //SplitterPaneSizeChanged

		#region SplitterBarPositionChanged
		/// <summary>
		/// Event fired after the position of the middle bar has changed.
		/// </summary>
		[LocalizedDescription("LD_WebSplitter_E_SplitterBarPositionChanged")]
		public event SplitterBarPositionChangedEventHandler SplitterBarPositionChanged
		{
			add { Events.AddHandler(ServerEvent_SplitterBarPositionChanged, value); }
			remove { Events.RemoveHandler(ServerEvent_SplitterBarPositionChanged, value); }
		}
		#endregion //SplitterBarPositionChanged

		#region Event Methods

		/// <summary>
		/// Raises Collapsed only if a handler is attached. With no handler, nothing happens.
		/// </summary>
		protected internal virtual void OnCollapsed(SplitterPaneCollapsedEventArgs e)
		{
			SplitterPaneCollapsedEventHandler eventHandler = this.Events[ServerEvent_Collapsed] as SplitterPaneCollapsedEventHandler;
			if (eventHandler != null)
				eventHandler(this, e);
		}

		/// <summary>
		/// Raises Expanded only if a handler is attached.
		/// </summary>
		protected internal virtual void OnExpanded(SplitterPaneExpandedEventArgs e)
		{
			SplitterPaneExpandedEventHandler eventHandler = this.Events[ServerEvent_Expanded] as SplitterPaneExpandedEventHandler;
			if (eventHandler != null)
				eventHandler(this, e);
		}

		/// <summary>
		/// Raises SplitterPaneSizeChanged only if a handler is attached.
		/// </summary>
		protected internal virtual void OnSplitterPaneSizeChanged(SplitterPaneSizeChangedEventArgs e)
		{
			SplitterPaneSizeChangedEventHandler eventHandler = this.Events[ServerEvent_SplitterPaneSizeChanged] as SplitterPaneSizeChangedEventHandler;
			if (eventHandler !=  null)
				eventHandler(this, e);
		}

		/// <summary>
		/// Raises SplitterBarPositionChanged only if a handler is attached.
		/// </summary>
		protected internal virtual void OnSplitterBarPositionChanged(SplitterBarPositionChangedEventArgs e)
		{
			SplitterBarPositionChangedEventHandler eventHandler = this.Events[ServerEvent_SplitterBarPositionChanged] as SplitterBarPositionChangedEventHandler;
			if (eventHandler != null)
				eventHandler(this, e);
		}

		#endregion //Event Methods

		#endregion //Events

		#region Async Support

		internal bool IsAsyncMode
		{
			get
			{
				// Set only in CallbackRender, and never reset anywhere in this class.
				return this._async;
			}
		}

		/// <summary>
		/// Renders the splitter into a callback.
		/// </summary>
		/// <param name="callbackObject">The callback object configured for rendering the splitter during the callback operation.</param>
		protected override void CallbackRender(CallbackObject callbackObject)
		{
			// When child controls are not refreshed by an async postback, the splitter itself
			// renders in async mode during this callback.
			if (!this.UpdateChildControlsByAsyncPostBack)
				this._async = true;

			// The first item in ReturnList is the client state and the second is the rendered
			// inner HTML. The client side depends on this order.
			StringBuilder initMessage = new StringBuilder();
			((IClientState)this.RunBot).WriteClientState(initMessage);
			callbackObject.ReturnList.Add(initMessage.ToString());

			System.IO.StringWriter sw = new System.IO.StringWriter();
			HtmlTextWriter onScreenHTMLWriter = new HtmlTextWriter(sw);
			// Only the contents are rendered, not the outer tag, so the client can replace the
			// inner markup of the element that already exists.
			this.RenderContents(onScreenHTMLWriter);
			callbackObject.ReturnList.Add(sw.ToString());
		}

		#endregion // Async Support
    }

    #endregion // WebSplitter
}
