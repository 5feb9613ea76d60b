using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI;
using Infragistics.Web.UI.GridControls;

namespace Infragistics.Web.UI.GridControls
{
	#region RowEditingClientEvents
    /// <summary>
    /// <see cref="Infragistics.Web.UI.GridControls.RowEditingTemplate"/> Client events holder class.
    /// </summary>
	public class RowEditingClientEvents : Infragistics.Web.UI.Framework.ClientEventsBase
	{
		#region Const & Fields
        /// <summary>
        /// Row editing <see cref="Infragistics.Web.UI.GridControls.RowEditingTemplate"/> Template opening event.
        /// </summary>
		internal const int TemplateOpeningID = 1;
        /// <summary>
        /// Row editing <see cref="Infragistics.Web.UI.GridControls.RowEditingTemplate"/> Template opened event.
        /// </summary>
		internal const int TemplateOpenedID = 2;
        /// <summary>
        /// Row editing <see cref="Infragistics.Web.UI.GridControls.RowEditingTemplate"/> Template closing event.
        /// </summary>
        internal const int TemplateClosingID = 3;
        /// <summary>
        /// Row editing <see cref="Infragistics.Web.UI.GridControls.RowEditingTemplate"/> Template closed event.
        /// </summary>
		internal const int TemplateClosedID = 4;

        /// <summary>
        /// Number of row editing <see cref="Infragistics.Web.UI.GridControls.RowEditingTemplate"/> template -related events.
        /// </summary>
		private const int NumberOfPropertiesLocal = 4;

		/// <summary>
		/// Four local events plus what the base holds. The event IDs 1 to 4 index the property
		/// store and must stay in step with _namesLocal.
		/// </summary>
		protected const int NumberOfProperties = 5;

		private RowEditingTemplate _editRow;
		
		#endregion //Const & Fields

		#region Constructor
        /// <summary>
        /// Constructor of <see cref="Infragistics.Web.UI.GridControls.RowEditingClientEvents"/>
        /// </summary>
        /// <param name="owner"><see cref="Infragistics.Web.UI.GridControls.WebDataGrid"/> instance</param>
        /// <param name="editRow">Related <see cref="Infragistics.Web.UI.GridControls.RowEditingTemplate"/> instance.</param>
        /// <param name="trackViewState">Determines whether to track view state.</param>
		public RowEditingClientEvents( WebDataGrid owner,
			RowEditingTemplate editRow, 
			bool trackViewState )
			: base( owner, trackViewState )
		{
			// Runs before the field initializer? No: field initializers run before the constructor
			// body, so _namesLocal is already filled here. Its order must match the event IDs 1 to
			// 4.
			AddNames( this._namesLocal );
			this._editRow = editRow;
		}
		#endregion //Constructor

		#region Private Properties
        /// <summary>
        /// Gets the related <see cref="Infragistics.Web.UI.GridControls.RowEditingTemplate"/> instance.
        /// </summary>
		private RowEditingTemplate EditRow
		{
			get
			{
				return this._editRow;
			}
		}
		#endregion //Private Properties

		#region Events

        /// <summary>
        /// Gets/sets the client-side event that fires before editing row template opens.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LE_RowEditTemplate_TemplateOpening")]
		[DefaultValue("")]
		public string TemplateOpening
		{
            get { return this.GetProperty(RowEditingClientEvents.TemplateOpeningID); }
            set { this.SetProperty(RowEditingClientEvents.TemplateOpeningID, value); }
		}

        /// <summary>
        /// Gets/sets the client-side event that fires after editing row template opens.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LE_RowEditTemplate_TemplateOpened")]
		[DefaultValue("")]
		public string TemplateOpened
		{
			get { return this.GetProperty(RowEditingClientEvents.TemplateOpenedID); }
			set { this.SetProperty(RowEditingClientEvents.TemplateOpenedID, value); }
		}

        /// <summary>
        /// Gets/sets the client-side event that fires before editing row template closes.
        /// </summary>
        [LocalizedDescription("LE_RowEditTemplate_TemplateClosing")]
        [NotifyParentProperty(true)]
		[DefaultValue("")]
		public string TemplateClosing
		{
            get { return this.GetProperty(RowEditingClientEvents.TemplateClosingID); }
            set { this.SetProperty(RowEditingClientEvents.TemplateClosingID, value); }
		}

        /// <summary>
        /// Gets/sets the client-side event that fires after editing row template closes.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LE_RowEditTemplate_TemplateClosed")]
        [DefaultValue("")]
		public string TemplateClosed
		{
			get { return this.GetProperty(RowEditingClientEvents.TemplateClosedID); }
			set { this.SetProperty(RowEditingClientEvents.TemplateClosedID, value); }
		}
		#endregion // Events

		#region Private Members

		/// <summary>
		/// The order gives each event its ID: position 0 is TemplateOpeningID (1), and so on
		/// through position 3, TemplateClosedID (4).
		/// </summary>
		private string[] _namesLocal = new string[]{
			"TemplateOpening",
			"TemplateOpened",
			"TemplateClosing",
			"TemplateClosed"
		};
		#endregion //Private Members
	}
	#endregion // RowEditingClientEvents

	#region RowEditingTemplate

    /// <summary>
    /// Object holder for template-based row editing behavior.
    /// </summary>
	[Infragistics.Web.UI.Framework.LocalizedDisplayName("BHVR_RowEditingTemplate")]
	[LocalizedDescription("BHVRD_RowEditingTemplate")]
	[ParentObjectType(typeof(EditingCore))]
	[GridBehaviorDesigner("Infragistics.Web.UI.Design.RowEditingTemplateDesigner,Pelvalio.Web.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb")]
	public class RowEditingTemplate : GridBehavior, ITemplateBehavior, IClearBehaviorColumnInfo
	{
        #region Const & Fields

        /// <summary>
        /// Row editing 'OK' (Enter) button ID.
        /// </summary>
        internal const string OKButtonID = "ERP0";
        /// <summary>
        /// Row editing 'Cancel' (ESC) button ID.
        /// </summary>
        internal const string CancelButtonID = "ERP1";

        /// <summary>
        /// Returned by Name; this is the key that identifies the behavior.
        /// </summary>
        internal const string BehaviorName = "RowEditingTemplate";

        #endregion // Const & Fields

		#region Constructor
        /// <summary>
        /// Default constructor.
        /// </summary>
		public RowEditingTemplate( )
		{}
        #endregion //Constructor		

		#region Public Properties

		#region EditModeActions( Sub-Object )

        /// <summary>
        /// Gets a <see cref="RowEditModeActions"/> object that specifies the User activities available.
        /// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[LocalizedDescription("LD_P_EditModeActions")]
		[NotifyParentProperty(true)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public virtual RowEditModeActions EditModeActions
		{
			get
			{
				if (this._editModeActions == null)
				{
                    this._editModeActions = new RowEditModeActions();
				}
				return this._editModeActions;
			}
		}
		#endregion //EditModeActions( Sub-Object )

		#region ClientBindings (Sub-Object)

        /// <summary>
        /// A collection of <see cref="RowEditingClientBinding"/> objects that connect a row editing client control with the column key.
        /// </summary>
        [DefaultValue((string)null)]
        [LocalizedDescription("LD_P_ERT_CLIENTBINDINGS")]
        [NotifyParentProperty(true)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [MergableProperty(false)]
        [Editor("Infragistics.Web.UI.Design.ClientBindingsUITypeEditor,Pelvalio.Web.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        public virtual RowEditingClientBindingCollection ClientBindings
		{
			get 
			{
				if (this._clientBindings == null)
				{
					this._clientBindings = CreateClientBindings( );
				}
				return this._clientBindings;
			}
		}
		#endregion //ClientBindings (Sub-Object)

		#region OKButton

		[LocalizedDescription("LD_P_ERT_OKButton")]
		[NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.TemplateButtonIDsUITypeEditor,Pelvalio.Web.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
		public virtual string OKButton
		{
			get
			{
				// The button ID constants serve as the keys into the property store.
				return GetValue( OKButtonID, string.Empty );
			}
			set
			{
				SetValue( OKButtonID, value );
			}
		}

		#endregion //OKButton

		#region CancelButton

		[LocalizedDescription("LD_P_ERT_CancelButton")]
		[NotifyParentProperty(true)]
        [Editor("Infragistics.Web.UI.Design.TemplateButtonIDsUITypeEditor,Pelvalio.Web.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(UITypeEditor))]
        [DefaultValue("")]
		public virtual string CancelButton
		{
			get
			{
				return GetValue( CancelButtonID, string.Empty );
			}
			set
			{
				SetValue( CancelButtonID, value );
			}
		}

		#endregion //CancelButton	

		#region DropDownZIndex

		/// <summary>
		/// z-index the client uses for drop-downs inside the template. It is sent as "ddzi", but
		/// only when a template container exists.
		/// </summary>
		[LocalizedDescription("LD_P_ERT_DropDownZIndex")]
		[NotifyParentProperty(true)]
        [DefaultValue(10000)]
		public virtual int DropDownZIndex
		{
			get
			{
				return this.dropDownZIndex;
			
			}
			set
			{
				this.dropDownZIndex = value;
			}
		}
		
		#endregion //DropDownZIndex

		#region RowEditingClientEvents( Sub-Object )

        /// <summary>
        /// Gets a <see cref="RowEditingClientEvents"/> object that holds the client events supported by the <see cref="RowEditingTemplate"/> behavior.
        /// </summary>
        [LocalizedDescription("LD_P_ClientEvents")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [LocalizedCategory("LC_Behavior")]
        [NotifyParentProperty(true)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]

        public RowEditingClientEvents RowEditingClientEvents
		{
			get
			{
				return ClientEvents as RowEditingClientEvents;
			}
		}
		#endregion //RowEditingClientEvents( Sub-Object )
		
		#endregion //Public Properties

		#region CreateClientEvents (Override)

		/// <summary>
		/// Creates the events object with the grid and this template, and tracks view state only if
		/// this behavior already does.
		/// </summary>
		protected override Infragistics.Web.UI.Framework.ClientEventsBase CreateClientEvents()
		{
			return new RowEditingClientEvents( Grid, this, IsTrackingViewState );
		}

		#endregion //CreateClientEvents (Override)

		#region CreateClientBindings

        /// <summary>
        /// Creates collection holding objects that connect a row editing client control with the column key.
        /// </summary>
        /// <returns>row editing client controls collection</returns>
		protected virtual RowEditingClientBindingCollection CreateClientBindings()
		{
			return new RowEditingClientBindingCollection(this);
		}
		#endregion // CreateClientBindings

		#region Overridden Properties

		#region PropCount
        /// <summary>
        /// Overloaded. Gets the number of properties in this bot.
        /// </summary>
		protected override int PropCount
		{
			get
			{
				// Counts only this class's own stored properties on top of the base. The button
				// values are keyed by string and are not part of this count.
				return (int)RowEditingTemplateProps.Count;
			}
		}
		#endregion //PropCount

		#region Name
        /// <summary>
        /// Overloaded. Gets the name of the item
        /// </summary>
        /// <value>Always returns 'RowEditingTemplate'</value>
        public override string Name
		{
			get { return BehaviorName; }
		}
		#endregion //Name

		#endregion //Overridden Properties

		#region OnLoad
        /// <summary>
        /// Overloaded. Called on load. 
        /// Used to hook up for various events of grid.
        /// </summary>
		protected override void OnLoad()
		{
			// Removes the previous handler first so that loading more than once attaches only one
			// AfterGridRender handler and the template is not rendered twice.
			if (_afterGridRender != null)
			{
                Grid.BehaviorEvents.AfterGridRender -= _afterGridRender;
			}
            _afterGridRender = BehaviorEvents_AfterGridRender;
            Grid.BehaviorEvents.AfterGridRender += _afterGridRender;
		}
		#endregion //OnLoad

		#region OnUnLoad
        /// <summary>
        /// Overloaded. Called on unload.
        /// Used for diposing resources.
        /// </summary>
		protected override void OnUnload()
		{
			// unregister from grid events
			Grid.BehaviorEvents.AfterGridRender -= _afterGridRender;
		}
		#endregion //OnUnLoad

		#region Register Scripts

		/// <summary>
		/// Adds three scripts: the row editing script, then the animation and drop-down scripts it
		/// needs. The debug build decides between the plain and the _obf resource paths.
		/// </summary>
		protected override void RegisterScripts(List<ScriptReference> scriptReferences)
		{
			base.RegisterScripts( scriptReferences );
			
			ScriptReference rowEditScriptRef = new ScriptReference();
			rowEditScriptRef.Assembly = this.GetType().Assembly.FullName;
            rowEditScriptRef.Name = FrameworkAssemblyRef.IsDebug ? "Infragistics.Web.UI.GridControls.WebDataGrid.js.igWebDataGridRowEditingTemplate.js" : "Infragistics.Web.UI.GridControls.WebDataGrid.js_obf.igWebDataGridRowEditingTemplate.js";
			
			// RowEditing has dependency on igAnimation
            ScriptReference igAnimScriptRef = new ScriptReference();
            igAnimScriptRef.Assembly = this.GetType().Assembly.FullName;
            igAnimScriptRef.Name = FrameworkAssemblyRef.IsDebug ? "Infragistics.Web.UI.SharedScripts.igAnimation.js" : "Infragistics.Web.UI.SharedScripts_obf.igAnimation.js";

            // RowEditing has dependency on igDropDown
            ScriptReference igDropDownScriptRef = new ScriptReference();
            igDropDownScriptRef.Assembly = this.GetType().Assembly.FullName;
            igDropDownScriptRef.Name = FrameworkAssemblyRef.IsDebug ? "Infragistics.Web.UI.SharedScripts.igDropDown.js" : "Infragistics.Web.UI.SharedScripts_obf.igDropDown.js";

			scriptReferences.Add(rowEditScriptRef);
			scriptReferences.Add(igAnimScriptRef);
			scriptReferences.Add(igDropDownScriptRef);
		}

		#endregion //Register Scripts

		#region SaveClientObjects
        /// <summary>
        /// Called when <see cref="WebDataGrid.ClientStateReason.SaveState"/> reason is specified from client-side.
        /// Saves the subordinate client objects.
        /// </summary>
        /// <param name="propertyObjectList">Property-object list to add objects to (in addition to the ones saved by the base class).</param>
		protected override void SaveClientObjects( System.Collections.ArrayList propertyObjectList )
		{
			// EditModeActions goes first, which is why LoadClientObjects reads it from objects[0]
			// before passing the array to the base.
			propertyObjectList.Add( this.EditModeActions );
			base.SaveClientObjects( propertyObjectList );
		}
		#endregion //SaveClientObjects

		#region SaveClientCollections
        /// <summary>
        /// Called when <see cref="WebDataGrid.ClientStateReason.SaveState"/> reason is specified from client-side.
        /// Saves the subordinate client objects.
        /// </summary>
        /// <param name="collectionList">Collection list to add objects to.</param>
		protected override void SaveClientCollections(System.Collections.ArrayList collectionList)
		{
			// The bindings are sent as one more collection, following whatever the base adds.
			base.SaveClientCollections (collectionList);

			ArrayList controls = new ArrayList();

			foreach (RowEditingClientBinding rb in this.ClientBindings)
				controls.Add(rb);

			collectionList.Add(controls);
		}
		#endregion //SaveClientCollections

		#region LoadClientCollections

		protected override void LoadClientCollections(object[] collections)
		{
			// Expects collections[0] to be a dictionary keyed by column key. Entries with no
			// matching binding are ignored. A null dictionary throws when the loop starts.
			Dictionary<string, object> list = collections[0] as Dictionary<string, object>;
			
			foreach (KeyValuePair<string, object> kvp in list)
			{
				RowEditingClientBinding rb = this.ClientBindings[kvp.Key];
				if (rb != null)
					((IClientState)rb).LoadClientProperties(kvp.Value as object[]);
			}
		}

		#endregion //LoadClientCollections

		#region LoadClientObjects
        /// <summary>
        /// Called when <see cref="WebDataGrid.ClientStateReason.SaveState"/> reason is specified from client-side.
        /// Loads the subordinate client objects.
        /// </summary>
        /// <param name="objects">Contains objects with their updated state.</param>
        /// <returns></returns>
		protected override int LoadClientObjects( object[] objects )
		{
            ((IClientState)this.EditModeActions).LoadClientState(objects[0] as object[]);
			return base.LoadClientObjects( objects );
		}
		#endregion //LoadClientObjects


        #region LoadClientObjectsTransactionList
        /// <summary>
        /// Only EditModeActions has a transaction list to load here; the base is not called.
        /// </summary>
        protected override void LoadClientObjectsTransactionList()
        {
            ((IClientState)this.EditModeActions).LoadTransationList(false);
        }
        #endregion //LoadClientObjectsTransactionList

        #region SaveClientProperties
        /// <summary>
        /// Saves the container setting of the grid.
        /// </summary>
		protected override	void SaveClientProperties()
		{
			// Nothing template-specific is sent unless a container exists and the grid is not in
			// design mode.
			if (this.HasRowEditingTemplate)
			{
				WriteClientOnlyProperty("tid", this.TemplateContainer.ClientID);
				WriteClientOnlyProperty("ddzi", DropDownZIndex);

                WebControl ctrl = null;
                // A button ID that names no WebControl in the template is left out without any
                // error.
                if (!string.IsNullOrEmpty(this.OKButton))
                {
                    ctrl = this.TemplateContainer.FindControl(this.OKButton) as WebControl;
                    if (ctrl != null) 
                        WriteClientOnlyProperty("okbtn", ctrl.ClientID);
                }
                if (!string.IsNullOrEmpty(this.CancelButton))
                {
                    ctrl = this.TemplateContainer.FindControl(this.CancelButton) as WebControl;
                    if (ctrl != null)
                        WriteClientOnlyProperty( "cbtn", ctrl.ClientID );
                }
            }
			base.SaveClientProperties();
		}
        #endregion //SaveClientProperties

		#region Event Handlers

        #region BehaviorEvents_AfterGridRender

        /// <summary>
        /// Renders the template after the grid inside a hidden, absolutely positioned div. Its id
        /// is the container's ClientID, which is also sent to the client as "tid".
        /// </summary>
        private void BehaviorEvents_AfterGridRender( object sender, RenderEventArgs e )
		{
			if( this.HasRowEditingTemplate )
			{
				e.Writer.AddAttribute( HtmlTextWriterAttribute.Id, this.TemplateContainer.ClientID );
				e.Writer.AddStyleAttribute( HtmlTextWriterStyle.Position, "absolute" );
				e.Writer.AddStyleAttribute( HtmlTextWriterStyle.Display, "none" );
				e.Writer.RenderBeginTag( HtmlTextWriterTag.Div );

                this.TemplateContainer.RenderControl( e.Writer );
				
				e.Writer.RenderEndTag( );
			}
		}

		#endregion //BehaviorEvents_AfterGridRender

		#endregion // Event Handlers

		#region Template Row

		#region Properties

		#region Template
        /// <summary>
        /// Gets/sets the template used for rendering the editing row.
        /// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[Browsable(false)]
		public ITemplate Template
		{
			get
			{
				return _editRowTemplate;
			}
			set
			{
				_editRowTemplate = value;
			}
		}
		#endregion // Template

		#region TemplateContainer
        /// <summary>
        /// Gets the <see cref="TemplateContainer"/> that hosts template.
        /// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden)]
		public TemplateContainer TemplateContainer
		{
			// Reading this property creates the container, and from then on HasRowEditingTemplate
			// returns true. A read made only to check it has that effect.
			get
			{
				if( _editRowTemplateContainer == null )
					this._editRowTemplateContainer = new TemplateContainer( this );
				
				return _editRowTemplateContainer;
			}
		}
		#endregion // TemplateContainer

		#region HasRowEditingTemplate
        /// <summary>
        /// Gets whether to use the row editing template.
        /// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden)]
		public bool HasRowEditingTemplate
		{
			get
			{
                // Grid is needed to find out if we're in design mode...
                // However, grid can be unavailable at this point, since we can be unloaded (in design mode)
                if (Grid != null && Grid.RunBot.DesignMode)
                    return false;

				// True once the container has been created, whether or not a Template is set.
				return this._editRowTemplateContainer != null;
			}
		}
		#endregion // HasRowEditingTemplate

		#endregion // Properties

		#region Public methods
		
        /// <summary>
        /// Gets an array of the template names that are applicable to this behavior.
        /// </summary>
        /// <returns>An array of the template names that are applicable to this behavior.</returns>
		public string[] GetTemplateNames()
		{
			return _templateNames;
		}

        /// <summary>
        /// Instantiates known templates.
        /// </summary>
		public void InstantiateTemplates()
		{
			// Just instantiate the template in debug mode in order to catch duplicate keys/controls collisions early
			// It does not instantiate in designer (design.htm) since RowEditing TemplateContainer is a control itself and it is not available at the bot level
			if (!Grid.RunBot.DesignMode && this.HasRowEditingTemplate && FrameworkAssemblyRef.IsDebug)
			{
				// Builds a throwaway copy of the template and is only used in debug builds. The
				// check below reads only the bindings, not the controls in this copy.
				TemplateContainer ctn = new TemplateContainer();
				this.Template.InstantiateIn(ctn);

                Hashtable keys = new Hashtable();
                Hashtable ids = new Hashtable();
				// Reads the field directly, not ClientBindings, so it throws if the bindings were
				// never created. Any duplicate column key or control ID throws, with the key
				// reported first when both repeat.
				foreach (RowEditingClientBinding rb in this._clientBindings)
					if (keys.ContainsKey(rb.ColumnKey) || ids.ContainsKey(rb.ControlID))
					{
						if (keys.ContainsKey(rb.ColumnKey))
							throw new InvalidOperationException(string.Format(
								SR.GetString("LE_EditRowClientBinding_DuplicateKey")
								, rb.ColumnKey));
						else
							throw new InvalidOperationException(string.Format(
								SR.GetString("LE_EditRowClientBinding_DuplicateControlID")
								, rb.ControlID));
					}
					else
					{
						keys.Add(rb.ColumnKey, null);
						ids.Add(rb.ControlID, null);
					}

				ctn.Controls.Clear(); ctn = null;
			}

			// We instantiate row-editing container only here and not in OnLoad since at this point the editing 
			// is accessible through the editing core and we cannot only check the HasRowEditing property value.
			if( !this.HasRowEditingTemplate && this.Template != null )
			{
				this.TemplateContainer.Controls.Clear();

				this.Template.InstantiateIn( this.TemplateContainer );

				// The container must be added to the grid's control tree before DataBind so that
				// IDs and data binding resolve within the page.
				this.Grid.TemplateContainerControl.Controls.Add( this.TemplateContainer );

				this.TemplateContainer.DataBind();
			}
			else 
				if( this.HasRowEditingTemplate && this.Template == null )
					this.TemplateContainer.Controls.Clear();

				// This line is not inside the else; it runs whenever a container exists.
				if( this.HasRowEditingTemplate )
					ClientBindings.SyncWithControls( this.TemplateContainer.Controls );
		}

        /// <summary>
        /// Clears the client bindings of the behavior.
        /// </summary>
		public void ClearBehaviorColumnInfo()
		{
			ClientBindings.Clear();
		}
		#endregion // Public methods

		#region Private Members

		#region Private instance fields

		#region rendering properties

		private TemplateContainer _editRowTemplateContainer = null;
        /// <summary>
        /// Must match the DefaultValue(10000) on DropDownZIndex so that persistence sees the
        /// default as unchanged.
        /// </summary>
        private int dropDownZIndex = 10000;

		// association with template
		private ITemplate _editRowTemplate = null;

                #endregion //rendering properties

		#endregion // Private instance fields

		#region Private members for properties
        

		private string[] _templateNames = new string[] { "Template", "Row Editing Template" };
        private RowEditModeActions _editModeActions;

        /// <summary>
        /// Holds a collection of objects that bounds row editing editors-controls to the column keys.
        /// </summary>
		private RowEditingClientBindingCollection _clientBindings;
        
        #endregion // Private members for properties

		#endregion //Properties

		#endregion //Private Members
		/// <summary>
		/// Kept so the same delegate can be removed in OnLoad and OnUnload.
		/// </summary>
		private GridBehaviorEvents.AfterGridRenderHandler _afterGridRender;
	}
	#endregion // RowEditingTemplate	

    #region EditModeActions
    /// <summary>
    /// Settings of actions that facilitates user activity.
    /// </summary>
    [TypeConverter(typeof(ExpandableObjectConverter))]
    [PersistenceMode(PersistenceMode.InnerProperty)]
    public class EditModeActions : Infragistics.Web.UI.Framework.ObjectBase
    {
        #region Virutal Properties
        
        #region MouseClick
        /// <summary>
        /// Enables/disables entering edit mode with a mouse click.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_P_MouseClickAction")]
        [DefaultValue(EditMouseClickAction.Double)]
        public virtual EditMouseClickAction MouseClick
        {
            get 
            { 
                // Slots 0 to 3 hold these four settings; RowEditModeActions adds slot 4.
                return this.GetValue((int)EditModeActionsProps.MouseClick, EditMouseClickAction.Double);
            }
            set
            {
                this.SetValue((int)EditModeActionsProps.MouseClick, value);
            }
        }
        #endregion //MouseClick

        #region EnableF2
        /// <summary>
        /// Enables or disables the F2 key for enabling edit mode.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_P_EnableF2")]
        [DefaultValue(true)]
        public virtual bool EnableF2
        {
            get
            {
                return this.GetValue((int)EditModeActionsProps.EnableF2, true);
            }
            set
            {
                this.SetValue((int)EditModeActionsProps.EnableF2, value);
            }
        }
        #endregion //EnableF2

        #region EnableOnActive
        /// <summary>
        /// Enables to enter edit mode when the cell or row becomes active, depends on the editing behavior.
        /// </summary>
        [NotifyParentProperty(true)] 
        [LocalizedDescription("LD_P_EnableOnActive")]
        [DefaultValue(false)]
        public virtual bool EnableOnActive
        {
            get
            {
                return this.GetValue((int)EditModeActionsProps.EnableOnActive, false);
            }
            set
            {
                this.SetValue((int)EditModeActionsProps.EnableOnActive, value);
            }
        }
        #endregion //EnableOnActive

        #region EnableOnKeyPress
        /// <summary>
        /// Enables to enter edit mode as soon as the active cell gets a printable character.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_P_EnableOnKeyPress")]
        [DefaultValue(false)]
        public virtual bool EnableOnKeyPress
        {
            get
            {
                return this.GetValue((int)EditModeActionsProps.EnableOnKeyPress, false);
            }
            set
            {
                this.SetValue((int)EditModeActionsProps.EnableOnKeyPress, value);
            }
        }
        #endregion //EnableOnKeyPress
        #endregion //Virutal Properties

        #region Overridden Properties

        #region PropCount
        /// <summary>
        /// Gets the number of properties.
        /// </summary>
        protected override int PropCount
        {
            get { return (int)EditModeActionsProps.Count; }
        }
        #endregion //PropCount

        #endregion //Overridden Properties

        #region Overridden Methods

        #region ToString
        /// <summary>
        /// Needed for the PropertyGrid to handle expandability
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Returns an empty string so the expandable property row shows no text.
            return "";
        }
        #endregion //ToString

        #endregion //Overridden Methods
    }
    #endregion // EditModeActions	

    #region RowEditModeActions
    /// <summary>
    /// Settings of actions that facilitates user activity, this object specific to row selector column.
    /// </summary>
    public class RowEditModeActions : EditModeActions
    {
        #region Overridden Properties

        #region PropCount
        /// <summary>
        /// Gets the number of properties.
        /// </summary>
        protected override int PropCount
        {
            // One more slot than the base, for RowSelectorMouseClick at index 4.
            get { return (int)RowEditModeActionsProps.Count; }
        }
        #endregion //PropCount        

        #endregion //Overridden Properties

        #region Virtual Properties

        #region MouseClick

        /// <summary>
        /// Enables/disables entering edit mode with a mouse click.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_P_MouseClickAction")]
        [DefaultValue(EditMouseClickAction.None)]
        public override EditMouseClickAction MouseClick
        {
            get
            {
                // Uses the same slot 0 as the base, with a default of None instead of Double for
                // row editing.
                return this.GetValue((int)EditModeActionsProps.MouseClick, EditMouseClickAction.None);
            }
            set
            {
                this.SetValue((int)EditModeActionsProps.MouseClick, value);
            }
        }
        #endregion //MouseClick

        #region EnableF2
        /// <summary>
        /// Enables or disables the F2 key for enabling edit mode.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_P_EnableF2")]
        [DefaultValue(false)]
        public override bool EnableF2
        {
            get
            {
                return this.GetValue((int)EditModeActionsProps.EnableF2, false);
            }
            set
            {
                this.SetValue((int)EditModeActionsProps.EnableF2, value);
            }
        }
        #endregion //EnableF2      

        #region RowSelectorMouseClick
        /// <summary>
        /// Enables/disables entering edit mode with a mouse click.
        /// </summary>
        [NotifyParentProperty(true)]
        [LocalizedDescription("LD_P_RowSelectorMouseClickAction")]
        [DefaultValue(EditMouseClickAction.Double)]
        public EditMouseClickAction RowSelectorMouseClick
        {
            get
            {
                return this.GetValue((int)RowEditModeActionsProps.RowSelectorMouseClick, EditMouseClickAction.Double);
            }
            set
            {
                this.SetValue((int)RowEditModeActionsProps.RowSelectorMouseClick, value);
            }
        }
        #endregion //RowSelectorRowSelectorMouseClick

        #endregion //Virtual Properties
    }
    #endregion // RowEditModeActions	
}
