using System;
using System.Web.UI;
using System.ComponentModel;
using System.Security.Permissions;
using System.Globalization;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;


namespace Infragistics.Web.UI.LayoutControls
{
	/// <summary>
	/// A dialog window that can be moved, resized, minimized and shown modally.
	/// </summary>
	[ToolboxData("<{0}:WebDialogWindow runat=\"server\" Width=\"400px\" Height=\"300px\" ></{0}:WebDialogWindow>")]
	[Designer("Infragistics.Web.UI.Design.DialogWindowDesigner,Pelvalio.Web.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb"), UltraLicense("WebDialogWindow"), ParseChildren(true), LicenseProvider(typeof(UltraLicenseProvider)), PersistChildren(false)]
	public class WebDialogWindow : LayoutControl
	{
		/* Child ID's For Reflection-Based State Saving */
		internal const string ServerEvent_Moved        = "Move";
		/// <summary>
		/// Event keys used with the Events handler list; OnMoved, OnResized and OnStateChanged look
		/// handlers up by the same strings, so add, remove and raise must share one constant.
		/// </summary>
		internal const string ServerEvent_Resized      = "Resize";
		internal const string ServerEvent_StateChanged = "State";
		internal const string ServerEvent_PinnedChanged  = "Pinned";

		/// <summary>
		/// Short keys under which RunBot stores these properties; changing one changes the saved
		/// client state, so a stored value is no longer found by the old key.
		/// </summary>
		private const string CssClassID                      = "CC";
		private const string ModalID                         = "M";
		private const string PinWhenMinimizedID              = "PM";
		private const string ModalBackgroundCssClassID       = "CM";
		private const string UpdateChildControlsByAsyncPostBackID = "U";

		private DialogWindowContentPane _contentPane = null;
		private DialogWindowHeader _header = null;
		private Resizer _resizer = null;
		private DialogWindowRoundedCorners _roundedCorners = null;
		private DialogWindowAutoPostBackFlags _autoPostBackFlags = null;

		/// <summary>
		/// Left unassigned here, so it stays null until other code sets it.
		/// </summary>
		internal string[] MinMaxClientSize;

		/// <summary>
		/// Set to true in CallbackRender when UpdateChildControlsByAsyncPostBack is false, and
		/// never reset in this class.
		/// </summary>
		private bool _async = false;
		private bool _minimize = false;

		#region public override string AccessKey
		/// <summary>
		/// This is not implemented for this control.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public override string AccessKey
		{
			get { return base.AccessKey; }
			set { base.AccessKey = value; }
		}
		#endregion public override string AccessKey

		#region public string Modal

		/// <summary>
		/// Gets / Sets the Modal mode of the DialogWindow
		/// </summary>
		[LocalizedDescription("LD_WebDialogWindow_P_Modal")]
		[LocalizedCategory("LC_Behavior")]
        [DefaultValue(false)]
		public bool Modal 
		{
			get
			{
				// Other properties use numeric slots in the same RunBot, so every slot number must
				// belong to one property only: 1 WindowState, 2 Left, 3 Top, 4 Width, 5 Height, 6
				// InitialLocation, 7 Moveable, 8 MaintainLocationOnScroll, 9 Modal, 10
				// UpdateChildControlsByAsyncPostBack, 11 LastWindowState.
				return this.RunBot.GetValue<bool>(9, false);
			}
			set
			{
				this.RunBot.SetValue((int)DialogWindowProps.Modal, value);
			}
        }

		#endregion public string Modal

		#region public string ModalBackgroundCssClass

		/// <summary>
		/// Gets / Sets the modal background css class/
		/// </summary>
		[LocalizedDescription("LD_WebDialogWindow_P_ModalBackgroundCssClass")]
		[LocalizedCategory("LC_Appearance")]
        [DefaultValue("")]
		public string ModalBackgroundCssClass
		{
			get
			{
				return this.RunBot.GetValue<string>(WebDialogWindow.ModalBackgroundCssClassID, string.Empty);
			}
			set
			{
				this.RunBot.SetValue(WebDialogWindow.ModalBackgroundCssClassID, value);
			}
        }

		#endregion public string ModalBackgroundCssClass

		#region public string UpdateChildControlsByAsyncPostBack

		/// <summary>
		/// Gets / Sets the UpdateChildControlsByAsyncPostBack.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
        [DefaultValue(true)]
        [Browsable(false),EditorBrowsable(EditorBrowsableState.Never)]
        public bool UpdateChildControlsByAsyncPostBack
		{
			get
			{
				return this.RunBot.GetValue<bool>(10, true);
			}
			set
			{
				this.RunBot.SetValue((int)DialogWindowProps.AsyncUpdate, value);
			}
		}
		#endregion public string UpdateChildControlsByAsyncPostBack

        #region Left

        /// <summary>
        /// Gets or sets the left position.
        /// </summary>
        [LocalizedDescription("LD_WebDialogWindow_P_Left")]
        [LocalizedCategory("LC_Layout")]
        [DefaultValue(typeof(Unit), "")]
        public Unit Left
        {
            // The value is stored as an invariant-culture string, so it must be parsed back the
            // same way; an empty string maps to Unit.Empty.
            get { return ControlObject.ConvertToUnit(this.RunBot.GetValue<string>(2, string.Empty), Unit.Empty, true); }
			// Always format the Unit values using the invariant culture.
            set { this.RunBot.SetValue((int)DialogWindowProps.Left, value.IsEmpty ? string.Empty : value.ToString(CultureInfo.InvariantCulture)); }
        }

        #endregion //Left

        #region Top

        /// <summary>
        /// Gets or sets the top position.
        /// </summary>
        [LocalizedDescription("LD_WebDialogWindow_P_Top")]
        [LocalizedCategory("LC_Layout")]
        [DefaultValue(typeof(Unit), "")]
        public Unit Top
        {
            get { return ControlObject.ConvertToUnit(this.RunBot.GetValue<string>(3, string.Empty), Unit.Empty, true); }
			// Always format the Unit values using the invariant culture.
            set { this.RunBot.SetValue((int)DialogWindowProps.Top, value.IsEmpty ? string.Empty : value.ToString(CultureInfo.InvariantCulture)); }
        }

        #endregion //Top

        #region InitialLocation

        /// <summary>
        /// Gets or sets where the window should initially appear.
        /// </summary>
        [LocalizedDescription("LD_WebDialogWindow_P_InitialLocation")]
        [LocalizedCategory("LC_Layout")]
        [DefaultValue(DialogWindowPosition.Manual)]
        public DialogWindowPosition InitialLocation
        {
            // Stored as an int, so 0 must stay the enum value that matches the declared default,
            // Manual.
            get { return (DialogWindowPosition)this.RunBot.GetValue<int>(6, 0); }
            set { this.RunBot.SetValue((int)DialogWindowProps.InitialLocation, (int)value); }
        }

        #endregion //InitialLocation

		#region Height

		/// <summary>
		/// Gets or sets the height of the dialog window.
		/// </summary>
		public override Unit Height
		{
			get {
				// In the designer, base.Height is returned because the designer reads and writes
				// it; at run time the RunBot copy wins. The setter writes both so the two stay in
				// step.
				return this.DesignMode ? base.Height : this.RunBot.GetValue<Unit>(5, Unit.Empty, true); 
			}
			set
			{
				base.Height = value;
				this.RunBot.SetValue((int)DialogWindowProps.Height, value);
			}
		}

		#endregion Height

		#region Width

		/// <summary>
		/// Gets or sets the width of the dialog window.
		/// </summary>
		public override Unit Width
		{
			get {
				return this.DesignMode ? base.Width : this.RunBot.GetValue<Unit>(4, Unit.Empty, true);
			}
			set
			{
				base.Width = value;
				this.RunBot.SetValue((int)DialogWindowProps.Width, value);
			}
		}

		#endregion Width

		#region Moveable

		/// <summary>
		/// Gets or sets a flag indicating whether the dialog window can be moved by dragging the title bar.
		/// </summary>
		[LocalizedDescription("LD_WebDialogWindow_P_Movable")]
        [LocalizedCategory("LC_Behavior")]
		[DefaultValue(true)]
		public bool Moveable
		{
			get
			{
				return this.RunBot.GetValue<bool>(7, true);
			}
			set
			{
				this.RunBot.SetValue((int)DialogWindowProps.Moveable, value);
			}
		}

		#endregion //Moveable

		#region MaintainLocationOnScroll

		/// <summary>
		/// Gets or sets a flag indicating whether the dialog window should be maintained on top on it's initially rendered location when the page scrolls.
		/// </summary>
		[LocalizedDescription("LD_WebDialogWindow_P_MaintainLocationOnScroll")]
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(false)]
		public bool MaintainLocationOnScroll
		{
			get { return this.RunBot.GetValue<bool>(8, false); }
			set { this.RunBot.SetValue((int)DialogWindowProps.MaintainLocationOnScroll, value); }
		}

		#endregion MaintainLocationOnScroll
	
		#region CssClass
		/// <summary>
		/// Gets or sets the CSS Class of the control.
		/// </summary>
		[LocalizedDescription("LD_P_CssClass")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue("")]
		public string CssClass
		{
			get
			{
                return this.RunBot.GetValue<string>(CssClassID, string.Empty);
			}
			set
			{
                this.RunBot.SetValue(CssClassID, value);
			}
		} 
		#endregion CssClass

		#region WindowState
		/// <summary>
		/// Gets or sets the window state of the WebDialogWindow.
		/// </summary>
		[LocalizedDescription("LD_WebDialogWindow_P_WindowState")]
		[LocalizedCategory("LC_Behavior")]
        [DefaultValue(DialogWindowState.Normal)]
		public DialogWindowState WindowState
		{
			get
			{
				return (DialogWindowState)this.RunBot.GetValue((int)DialogWindowProps.WindowState, (object)DialogWindowState.Normal);
			}
			set
			{
				// Read the current state before overwriting it, so LastWindowState holds the state
				// in force before this assignment. Setting the same state twice makes both values
				// equal.
				this.LastWindowState = this.WindowState;
				this.RunBot.SetValue((int)DialogWindowProps.WindowState, value);
			}
		}
		#endregion WindowState

		#region LastWindowState
		private DialogWindowState LastWindowState
		{
			get
			{
				return (DialogWindowState)this.RunBot.GetValue((int)DialogWindowProps.LastWindowState, (object)DialogWindowState.Normal);
			}
			set
			{
				this.RunBot.SetValue((int)DialogWindowProps.LastWindowState, value);
			}
		}
		#endregion LastWindowState

		#region ContentPane

		/// <summary>
		/// Gets the content pane of the dialog window.
		/// </summary>
		[LocalizedDescription("LD_WebDialogWindow_P_ContentPane")]
		[LocalizedCategory("LC_Layout")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public DialogWindowContentPane ContentPane
		{
			get
			{
                // The pane exists only after CreateChildControls runs, so reading this property
                // forces the child controls to be built.
                if (this._contentPane == null)
                    this.EnsureChildControls();

				return this._contentPane;
			}
		}

		#endregion ContentPane

		#region Header

		/// <summary>
		/// Gets the header object.
		/// </summary>
		[LocalizedDescription("LD_WebDialogWindow_P_Header")]
		[LocalizedCategory("LC_Behavior")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public DialogWindowHeader Header
		{
			get 
			{
				if (this._header == null)
					this.EnsureChildControls();

				return this._header; 
			}
		}

		#endregion Header

		#region CreateChildControls

		/// <summary>
		/// CreateChildControls
		/// </summary>
		protected override void CreateChildControls() 
		{
			// The content pane is added before the header, so it comes first in Controls.
			this._contentPane = CreateContentPane();
			this.Controls.Add(this._contentPane);

			this._header = CreateHeader();
			this.Controls.Add(this._header);

			base.CreateChildControls();
		}

		#endregion //CreateChildControls

		#region ClientEvents

		/// <summary>
		/// Gets the client events property group.
		/// </summary>
		[System.ComponentModel.TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[LocalizedDescription("LD_P_ClientEvents")]
		[LocalizedCategory("LC_Behavior")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public DialogWindowClientEvents ClientEvents
		{
			get
			{
				return (DialogWindowClientEvents)this.GetClientEventsObject();
			}
		}

		/// <summary>
		/// Creates an instance of the client events.
		/// </summary>
		protected override ClientEventsBase CreateClientEvents()
		{
			return new DialogWindowClientEvents(this, this.IsTrackingViewState);
		}

		#endregion //ClientEvents

		#region Resizer

		/// <summary>
		/// Returns an object containing information about how to handle resizing.
		/// </summary>
		[LocalizedDescription("LD_WebDialogWindow_P_Resizer")]
		[LocalizedCategory("LC_Behavior")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Resizer Resizer
		{
			get
			{
				if (this._resizer == null)
				{
					this._resizer = new Resizer(this.IsTrackingViewState);
				}

				return this._resizer;
			}
		}

		/// <summary>
		/// Determines if the resizer property should be persisted. 
		/// </summary>
		/// <returns></returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeResizer()
		{
			// Only a resizer that was created and holds data is persisted; reading the Resizer
			// property would create one, so the field is checked instead.
			return this._resizer != null && !this._resizer.IsEmpty;
		}

		/// <summary>
		/// Resets the resizer to its initial state. 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetResizer()
		{
			// Goes through ShouldSerializeResizer so that a reset does not create an empty Resizer
			// only to clear it.
			if (this.ShouldSerializeResizer())
				this.Resizer.Reset();
		}

		#endregion //Resizer

		#region RoundedCorners

		/// <summary>
		/// Returns an object containing information about how to handle the rounded corners.
		/// </summary>
		[LocalizedDescription("LD_WebDialogWindow_P_RoundedCorners")]
		[LocalizedCategory("LC_Appearance")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public DialogWindowRoundedCorners RoundedCorners
		{
			get
			{
				if (this._roundedCorners == null)
				{
					this._roundedCorners = new DialogWindowRoundedCorners(this.IsTrackingViewState);
				}

				return this._roundedCorners;
			}
		}

		/// <summary>
		/// Determines if the RoundedCorners property should be persisted. 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeRoundedCorners()
		{
			return this._roundedCorners != null && !this._roundedCorners.IsEmpty;
		}

		/// <summary>
		/// Resets the RoundedCorners to its initial state. 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetRoundedCorners()
		{
			if (this.ShouldSerializeRoundedCorners())
				this.RoundedCorners.Reset();
		}

		#endregion //RoundedCorners

		#region AutoPostBackFlags

		/// <summary>
		/// Returns an object containing info about the auto post back flags of the dialog window.
		/// </summary>
		[LocalizedDescription("LD_WebDialogWindow_P_AutoPostBackFlags")]
		[LocalizedCategory("LC_Behavior")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public DialogWindowAutoPostBackFlags AutoPostBackFlags
		{
			get
			{
				if (this._autoPostBackFlags == null)
				{
					this._autoPostBackFlags = new DialogWindowAutoPostBackFlags(this.IsTrackingViewState);
				}

				return this._autoPostBackFlags;
			}
		}

		/// <summary>
		/// Determines if the AutoPostBackFlags property should be persisted. 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeAutoPostBackFlags()
		{
			return this._autoPostBackFlags != null && !this._autoPostBackFlags.IsEmpty;
		}

		/// <summary>
		/// Resets the AutoPostBackFlags to its initial state. 
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetAutoPostBackFlags()
		{
			if (this.ShouldSerializeAutoPostBackFlags())
				this.AutoPostBackFlags.Reset();
		}

		#endregion //AutoPostBackFlags

		#region DesignTimeMinimize

		/// <summary>
		/// Gets or sets a flag indicating whether the DialogWindow is in Minimize mode. Only applicable in Design Time.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LocalizedDescription("LD_WebDialogWindow_P_DesignTimeMinimize")]
		[DefaultValue(false)]
		public bool DesignTimeMinimize
		{
			get
			{
                return this._minimize;
			}
			set
			{
                this._minimize = value;
			}
		}

		#endregion //DesignTimeMinimize

		#region CreateContentPane

		/// <summary>
		/// Creates an instance of the content pane.
		/// </summary>
		/// <returns>New instance of content pane.</returns>
		protected virtual DialogWindowContentPane CreateContentPane()
		{
			return new DialogWindowContentPane() { ControlMain = this };
		}

		#endregion //CreateContentPane

		#region CreateHeader

		/// <summary>
		/// Creates an instance of the header.
		/// </summary>
		/// <returns></returns>
		protected virtual DialogWindowHeader CreateHeader()
		{
			return new DialogWindowHeader() { ControlMain = this };
		}

		#endregion //CreateHeader

		#region CreateRunBot

		/// <summary>
		/// Creates and returns the RunBot for the layout control. This method should be overridden by sub classes that need to use a slightly different RunBot.
		/// </summary>
		/// <returns>The RunBot for the layout control.</returns>
		protected override RunBot CreateRunBot()
		{
			return new DialogWindowBot(this);
		}

		#endregion //CreateRunBot

		#region CreateRenderer

		/// <summary>
		/// Creates and returns the renderer for the layout control. This method should be overridden by sub classes that need to use a slightly different renderer.
		/// </summary>
		/// <returns>The renderer for the layout control.</returns>
		protected override RendererBase CreateRenderer()
		{
			return new DialogWindowRenderer();
		}

		#endregion //CreateRenderer

		#region EnsureTemplates

		/// <summary>
		/// Insures that the element templates get instantiated.
		/// </summary>

		public override void EnsureTemplates()
		{
			// The template is instantiated only once; if the pane already has controls, it is left
			// alone.
			if (this.ContentPane.Template != null && !this.ContentPane.HasControls())
				this.RunBot.InstantiateTemplate(this.ContentPane, this.ContentPane.Template);
		}

		#endregion //EnsureTemplates

		#region SaveAdditionalViewState and LoadAdditionalViewState

		/// <summary>
		/// Saves the non-IStateManager or child control state. 
		/// </summary>
		/// <returns></returns>
		protected override object SaveAdditionalViewState()
		{
			object roundedCorners = null;
			object autoPostBackFlags = null;
			object resizer = null;

			if (this._resizer != null)
				resizer = ((IStateManager)this._resizer).SaveViewState();

			if (this._roundedCorners != null)
				roundedCorners = ((IStateManager)this._roundedCorners).SaveViewState();

			if (this._autoPostBackFlags != null)
				autoPostBackFlags = ((IStateManager)this._autoPostBackFlags).SaveViewState();

			// The shape of the saved state: when only the resizer has state, it is saved on its
			// own, not in an array. LoadAdditionalViewState tells the two shapes apart by checking
			// for object[], so the two methods must change together.
			if (roundedCorners == null && autoPostBackFlags == null)
				return resizer;

			return new object[] { resizer, roundedCorners, autoPostBackFlags };
		}

		/// <summary>
		/// Loads the state saved in SaveAdditionalControlState.
		/// </summary>
		/// <param name="savedState"></param>
		protected override void LoadAdditionalViewState(object savedState)
		{
			// A value that is not an array is the resizer's state alone; see
			// SaveAdditionalViewState.
			object resizer = savedState, roundedCorners = null, autoPostBackFlags = null;

			object[] saved = savedState as object[];

			if (saved != null)
			{
				resizer = saved[0];
				roundedCorners = saved[1];
				autoPostBackFlags = saved[2];
			}

			// The property getters are used here, not the fields, so a sub-object is created when
			// saved state exists for it.
			if ( resizer != null )
				((IStateManager)this.Resizer).LoadViewState(resizer);

			if ( roundedCorners != null )
				((IStateManager)this.RoundedCorners).LoadViewState(roundedCorners);

			if ( autoPostBackFlags != null)
				((IStateManager)this.AutoPostBackFlags).LoadViewState(autoPostBackFlags);
		}

		#endregion //SaveAdditionalViewState and LoadAdditionalViewState

		#region TrackViewState

		/// <summary>
		/// Instructs the control to track changes made to its view state.
		/// </summary>
		protected override void TrackViewState()
		{
			// Reading the properties creates any missing sub-object with tracking off, then turns
			// tracking on, so later changes go into view state.
			base.TrackViewState();

			((IStateManager)this.Resizer).TrackViewState();
			((IStateManager)this.RoundedCorners).TrackViewState();
			((IStateManager)this.AutoPostBackFlags).TrackViewState();
		}

		#endregion //TrackViewState

		#region Events

		#region Moved

		/// <summary>
		/// Fires on a postback initiated by the client after the window has been moved.
		/// </summary>
		[LocalizedDescription("LD_WebDialogWindow_E_Moved")]
		public event DialogWindowMovedEventHandler Moved
		{
			add
			{
				Events.AddHandler(ServerEvent_Moved, value);
			}
			remove
			{
				Events.RemoveHandler(ServerEvent_Moved, value);
			}
		}

		#endregion // Moved

		#region Resized

		/// <summary>
		/// Fires on a postback initiated by the client after the window has been resized.
		/// </summary>
		[LocalizedDescription("LD_WebDialogWindow_E_Resized")]
		public event DialogWindowResizedEventHandler Resized
		{
			add
			{
				Events.AddHandler(ServerEvent_Resized, value);
			}
			remove
			{
				Events.RemoveHandler(ServerEvent_Resized, value);
			}
		}

		#endregion // Resized

		#region WindowStateChanged

		/// <summary>
		/// Fires on a postback initiated by the client after the window state has changed.
		/// </summary>
		[LocalizedDescription("LD_WebDialogWindow_E_StateChanged")]
		public event DialogWindowStateChangedEventHandler StateChanged
		{
			add
			{
				Events.AddHandler(ServerEvent_StateChanged, value);
			}
			remove
			{
				Events.RemoveHandler(ServerEvent_StateChanged, value);
			}
		}

		#endregion // WindowStateChanged

		#region OnMoved

		/// <summary>
		/// Raises the Moved event
		/// </summary>
		/// <param name="e">A DialogWindowMovedEventArgs instance containing the event data.</param>
		protected internal virtual void OnMoved(DialogWindowMovedEventArgs e)
		{
            DialogWindowMovedEventHandler handler = this.Events[ServerEvent_Moved] as DialogWindowMovedEventHandler;

			if (handler != null)
				handler(this, e);
		}

		#endregion OnMoved

		#region OnResized

		/// <summary>
		/// Raises the Resized event
		/// </summary>
		/// <param name="e">A DialogWindowResizedEventArgs instance containing the event data.</param>
		protected internal virtual void OnResized(DialogWindowResizedEventArgs e)
		{
            DialogWindowResizedEventHandler handler = this.Events[ServerEvent_Resized] as DialogWindowResizedEventHandler;

			if (handler != null)
				handler(this, e);
		}

		#endregion OnResized

		#region OnWindowStateChanged

		/// <summary>
		/// Raises the WindowStateChanged event
		/// </summary>
		/// <param name="e">A DialogWindowStateChangedEventArgs instance containing the event data.</param>
		protected internal virtual void OnStateChanged(DialogWindowStateChangedEventArgs e)
		{
            DialogWindowStateChangedEventHandler handler = this.Events[ServerEvent_StateChanged] as DialogWindowStateChangedEventHandler;

			if (handler != null)
				handler(this, e);
		}

		#endregion OnWindowStateChanged

		#endregion // Events

		#region IsAsyncMode

		internal bool IsAsyncMode
		{
			get
			{
				return this._async;
			}
		}

		#endregion IsAsyncMode


		#region CallbackRender

		/// <summary>
		/// Initializes the callback.
		/// </summary>
		/// <param name="callbackObject">CallbackObject containing the state from the request</param>
		protected override void CallbackRender(CallbackObject callbackObject)
		{
			// When child controls are not to be updated by the async postback, the control enters
			// async mode for the rest of this request.
			if (!this.UpdateChildControlsByAsyncPostBack)
				this._async = true;

            System.Text.StringBuilder sb = new System.Text.StringBuilder();

			// Set new state
            ((IClientState)this.RunBot).WriteClientState(sb);
            callbackObject.ReturnList.Add(sb.ToString());

			System.IO.StringWriter sw = new System.IO.StringWriter();
			HtmlTextWriter htw = new HtmlTextWriter(sw);

			// Render control
			this.RenderContents(htw);
			callbackObject.ReturnList.Add(sw.ToString());
		}
		#endregion CallbackRender

		#region OnPreRender

		/// <summary>
		/// Ensures the width and height are set before rendering.
		/// </summary>
		/// <param name="e">Event arguments</param>
		protected override void OnPreRender( EventArgs e )
		{
			// Insure that the Width and Height of the control are set.
			if (this.Width.IsEmpty)
			{
				// The Width getter reads the RunBot copy, which is empty unless it was set, so a
				// size worked out from the control is stored when it is not empty.
				Unit calculatedUnit = this.WidthOfControl;

				if (!calculatedUnit.IsEmpty)
					this.Width = calculatedUnit;
			}

			if (this.Height.IsEmpty)
			{
				Unit calculatedUnit = this.HeightOfControl;

				if (!calculatedUnit.IsEmpty)
					this.Height = calculatedUnit;
			}

			// Runs after the sizes are filled in, so the base class renders with them.
			base.OnPreRender(e);
		}

		#endregion //OnPreRender
	}
}
