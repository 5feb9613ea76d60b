using System;
using System.Collections.Generic;
using System.Collections;
using System.Text;
using System.ComponentModel;
using Infragistics.Web.UI.Framework;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.Script.Serialization;
using Infragistics.Web.UI.Framework.AppStyling;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Provides those custom settings for the column resizing behavior.
    /// </summary>
    [LocalizedDisplayName("BHVR_ColumnResizing")]    
    [LocalizedDescription("BHVRD_ColumnResizing")]
    public class ColumnResizing : GridBehavior, 
        IColumnSettings,
        IColumnResizing,
        IBehaviorInterface
    {

        #region Constants
        internal const string BehaviorName = "ColumnResizing";

		#region resource ids

        // PROPERTIES -- ASCENDING RESOURCE ID ORDER
        private const string RESIZEINDICATORCSSCLASS = "P0";

		#endregion // resource ids

		#endregion // Constants

        #region Members

		private ColumnResizeSettings _columnResizeSettings = null;

        private ColumnResizingAutoPostBackFlags _columnResizingAutoPostBackFlags = null;


        /// <summary>
        /// One role, the resize indicator. The length must match GetRoleCount.
        /// </summary>
        private RoleInfo[] _roleInfos = new RoleInfo[] {
                new RoleInfo("ResizeIndicator", -1, null, 0)                
            };

        #endregion // Members		
        
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="ColumnResizing"/> class.
        /// </summary>
        public ColumnResizing()
            : base()
        {
        }
        #endregion // Constructor

        #region Properties

        #region Public Properties

        #region ColumnResizeSettings collection

        /// <summary>
        /// Gets a collection of column resizing settings
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// The items in this collection belong to the <see cref="ColumnResizeSetting"/> class and may be 
        /// used to set resizing settings for the grid columns. Columns can be found in this collection by the column keys used
        /// as the identification of each column.
        /// </para>
        /// </remarks>
        [Editor("Infragistics.Web.UI.Design.ColumnSettingCollectionTypeEditor,Pelvalio.Web.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [LocalizedDescription("LD_P_ColumnResizeSettings")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [NotifyParentProperty(true)]
        public ColumnResizeSettings ColumnSettings
        {
            get
            {
                // Created lazily with the behavior's grid. Code that uses the field directly must
                // read this property first.
                if ( this._columnResizeSettings == null )
                    this._columnResizeSettings = new ColumnResizeSettings( this.Grid );

                return this._columnResizeSettings;
            }
        }
        #endregion // ColumnResizeSettings collection

        #region Name

        /// <summary>
        /// Returns the name of the behavior
        /// </summary>
        /// <seealso cref="GridBehavior.Name"/>
        public override string Name
        {
            get
            {
                return ColumnResizing.BehaviorName;
            }
        }

        #endregion // Name

        #region ResizeIndicatorCssClass
        /// <summary>
        /// Gets or sets the css class to use to override the default indicator used when column resizing.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This property takes a css class (or a space-delimited list of css classes) as a value.
        /// Classes from various stylesheets may be used in this value.
        /// Values used should refer to a few basic rules like <b>color</b> or the <b>background</b> and <b>float</b> property for images.
        /// </para>
        /// </remarks>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_P_ResizeIndicatorCssClass")]
        public string ResizeIndicatorCssClass
        {
            get
            {
                return this.GetValue( RESIZEINDICATORCSSCLASS, "" );
            }
            set
            {
                this.SetValue( RESIZEINDICATORCSSCLASS, value );
            }
        }
        #endregion // ResizeIndicatorCssClass
        #endregion // Public Properties        

        #region Protected Properties

        #region PropCount

        /// <summary>
        /// Returns the number of serialized properties of this class. Derived classes should override it and return the count of the properties in that class.
        /// </summary>
        protected override int PropCount
        {
            get
            {
                // Three positional properties here, while this class shows only the string-keyed
                // css class. The count has to match what the base and client expect.
                return 3;
            }
        }

        #endregion //PropCount

        #endregion // Protected Properties

        #endregion // Properties

        #region Methods

        #region Base Class Overrides

        #region RegisterScripts
        /// <summary>
        /// Called when the framework need the behavior to register its scripts.
        /// </summary>
        /// <param name="scriptReferences">Contains a collection of references that the behavior needs to make.</param>
        protected override void RegisterScripts(List<ScriptReference> scriptReferences)
        {
            base.RegisterScripts(scriptReferences);

            ScriptReference scriptRef = new ScriptReference();
            scriptRef.Assembly = this.GetType().Assembly.FullName;

            // Script resource names depend on the debug flag. They must match the embedded
            // resource names in the assembly.
            scriptRef.Name = FrameworkAssemblyRef.IsDebug ? "Infragistics.Web.UI.GridControls.WebDataGrid.js.igWebDataGridColumnResizing.js" : "Infragistics.Web.UI.GridControls.WebDataGrid.js_obf.igWebDataGridColumnResizing.js";
            scriptReferences.Add(scriptRef);

			scriptRef = new ScriptReference();
            // The drag-drop script comes from the framework assembly, not from this grid's
            // assembly.
            scriptRef.Assembly = typeof( Infragistics.Web.UI.Framework.ControlMain).Assembly.FullName;
            scriptRef.Name = FrameworkAssemblyRef.IsDebug ? "Infragistics.Web.UI.SharedScripts.igDragDrop.js" : "Infragistics.Web.UI.SharedScripts_obf.igDragDrop.js";
            scriptReferences.Add( scriptRef );

        }
        #endregion // RegisterScripts

        #region AutoPostBackFlags
        /// <summary>
        /// Encapsulates the properties related to identifying the events of this behavior that will cause an automatic postback to the server.
        /// </summary>
        /// <example>
        /// To enable AutoPostBacks for the <see cref="ColumnResizing.ColumnResized"/> event:
        /// <code>
		/// this.WebDataGrid1.Behaviors.ColumnResizing.AutoPostBackFlags.ColumnResized = true;
        /// </code>
        /// </example>
        [LocalizedDescription("LD_P_ColumnResizingAutoPostBackFlags")]
        [NotifyParentProperty(true)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ColumnResizingAutoPostBackFlags AutoPostBackFlags
        {
            get
            {
                if ( this._columnResizingAutoPostBackFlags == null )
                    this._columnResizingAutoPostBackFlags = new ColumnResizingAutoPostBackFlags( this.IsTrackingViewState );

                return this._columnResizingAutoPostBackFlags;
            }
            
        }
        #endregion // AutoPostBackFlags
        #endregion //Base Class Overrides

        #region Public Methods

		#region ColumnResizingClientEvents

		/// <summary>
		/// Gets a reference to the object that is used to define the client side function names for the appropriate client events
		/// </summary>
		/// <remarks>
		/// <b>Note: </b>The event handlers should be defined take a two arguments, the first is the sender, 
		/// and the second is the event args.
		/// <br/><br/>
		/// Also note that some events can be cancelable. This implies that if the event handler returns <b>false</b> the 
		/// event will be canceled.
		/// <br/>
		/// The client side event object is different for each event. The client argument object could expose
		/// information about what the event is and ways to cancel it. 
		/// <br/><br/>
		/// Setting the event handler(s) can be done declaratively as well as via code behind.<p class="body">
		/// The sample below shows a grid with the ColumnResizing behavior turned on, and the ColumnResizing client event assigned to a method
		/// called HandleResizeStart:</p>
		/// <p class="code">&lt;ig:WebDataGrid ID="Grid1" runat="server" <br/>
		/// DataSourceID="_YOUR_DATA_SOURCE_ID_" <br/>
		/// Behaviors-ColumnResizing-Enabled="true" <br/>
		/// Behaviors-ColumnResizing-ClientEvents-ColumnResizing="HandleResizeStart" /&gt;</p>
		/// <p class="body">The sample below shows the HandleResizeStart method:</p>
		/// <p class="code">function HandleResizeStart (sender, args)<br/>
		/// {<br/>
		/// var column = args.getColumn();<br/>
		/// alert( "Column resize has started on the column with key of: " + column.get_key());<br/>
		/// return true;<br/>
		/// }</p>
		/// </remarks>
		[LocalizedDescription("LD_P_ClientEvents")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedCategory("LC_Behavior")]
		[TypeConverter(typeof(ExpandableObjectConverter))]
        public ColumnResizingClientEvents ColumnResizingClientEvents
		{
			get
			{
                // The cast returns null if CreateClientEvents is overridden to return some other
                // type.
                return this.ClientEvents as ColumnResizingClientEvents;
			}
		}

        #region CreateClientEvents
        /// <summary>
        /// Called when the framework needs to create client events upon request
        /// </summary>
        /// <returns></returns>
        protected override Infragistics.Web.UI.Framework.ClientEventsBase CreateClientEvents()
        {
            // Its third event ID is the third of the three local names.
            return new ColumnResizingClientEvents(this.Grid, true);
        }
        #endregion CreateClientEvents

		#endregion ColumnResizingClientEvents

        #endregion Public Methods

		#region Events

		#region ColumnResized

		/// <summary>
		/// Fires after the column resized.
		/// </summary>
		[Browsable( false )]
		[LocalizedDescription("LD_WDG_COLUMNRESIZING_E_ColumnResized")]
		public event ColumnResizedEventHandler ColumnResized
		{
			add
			{
				// Handlers are stored on the grid, not on the behavior, so Grid must be set before
				// anything subscribes.
				this.Grid.ColumnResized += value;
			}
			remove
			{
				this.Grid.ColumnResized -= value;
			}
		}

		#endregion //ColumnResized

		#region HasColumnResizedHandled
		/// <summary>
		/// Indicates if a handler was added for the event.
		/// </summary>
		[Browsable( false )]
		[DesignerSerializationVisibility( DesignerSerializationVisibility.Hidden )]
		public bool HasColumnResizedHandled
		{
			get
			{
				// True when any handler is stored under the grid's ColumnResized event key.
				return ( null != this.Grid.GridEvents[WebDataGrid.EventColumnResizedID] );
			}
		}
		#endregion //HasColumnResizedHandled

        #region OnColumnResized
        /// <summary>
        /// Raises the <b>ColumnResized</b> event
        /// </summary>
        /// <param name="e"><see cref="ColumnResizingEventArgs"/></param>
        protected internal void OnColumnResized(ColumnResizingEventArgs e)
        {            
            if (HasColumnResizedHandled)
            {
                ColumnResizedEventHandler events = this.Grid.GridEvents[WebDataGrid.EventColumnResizedID] as ColumnResizedEventHandler;
                if (events != null)
                {
                    events(this, e);
                }                
            }
        }

        #endregion // OnColumnResized

        #region OnAction
        /// <summary>
        /// Called when an action is received from the client.
        /// </summary>
        /// <param name="actionType"></param>
        /// <param name="id"></param>
        /// <param name="value"></param>
        /// <param name="tag"></param>
        protected override void OnAction(string actionType, object id, object value, object tag)
        {
            // The base runs first. Only the "ColumnResized" action is handled here, and any other
            // action type is ignored.
            base.OnAction(actionType, id, value, tag);
            switch (actionType)
            {
                case "ColumnResized":
                    JavaScriptSerializer serializer = new JavaScriptSerializer();
					// The value is JSON text that deserializes to a dictionary with
					// "SourceColumn", "ResizedColumns" (an array of column keys) and
					// "OriginalWidths" (an array of unit strings). A missing key or a wrong type
					// throws.
					Dictionary<string, object> didctionary = serializer.DeserializeObject((string)value) as Dictionary<string, object>;
					GridField sourceColumn = Grid.Columns[(string)didctionary["SourceColumn"]];
					object[] widths = (object[])didctionary["ResizedColumns"];
					// The array lengths follow the client arrays. Resized columns and original
					// widths are expected to match up by index.
					GridField[] resizedColumns = new GridField[widths.Length];
					for (int i = 0; i < widths.Length; i++)
					{
						resizedColumns[i] = Grid.Columns[(string)widths[i]];
					}
					object[] originalWidths = (object[])didctionary["OriginalWidths"];
					Unit[] unitWidths = new Unit[originalWidths.Length];
					for (int i = 0; i < originalWidths.Length; i++)
					{
                        // Unit.Parse turns "120px" into 120 pixels and "25%" into a 25 percent
                        // unit. Malformed text throws.
                        unitWidths[i] = Unit.Parse((string)originalWidths[i]);
					}
					ColumnResizingEventArgs args = new ColumnResizingEventArgs(sourceColumn, resizedColumns, unitWidths);
					this.OnColumnResized(args);
                    break;
                default:
                    break;
            }
        }
        #endregion OnAction

        #endregion //Events

        #region GridControls.GridBehavior Overrides

        #region SaveClientProperties

        /// <summary>
        /// Has the behavior save the necessary properties onto the client state.
        /// </summary>
        protected override void SaveClientProperties()
		{
            // The css class is resolved against role 0, the resize indicator role.
            this.WriteClientOnlyProperty( "ric", this.ResolveCssClass( this.ResizeIndicatorCssClass, 0 ) );
            // "apcr" tells the client whether a finished resize should post back.
            this.WriteClientOnlyProperty("apcr", this.AutoPostBackFlags.ColumnResized);
            base.SaveClientProperties();
		}

        #endregion //SaveClientProperties

        #region SaveClientCollections

        /// <summary>
        /// Add the members to be saved to the client onto the arraylist.
        /// </summary>
        /// <param name="collectionList">List to be appended.</param>
        protected override void SaveClientCollections(ArrayList collectionList)
        {
            base.SaveClientCollections(collectionList);
            // The collection index here must match collections[0] used when loading.
            collectionList.Add(this.ColumnSettings);
        }

        #endregion //SaveClientCollections

        #region LoadClientCollections
        /// <summary>
        /// Is called upon to setup the members that need to be restored based on the clientState.
		/// This function is called after the prev state has been restored.
        /// </summary>
		/// <param name="collections">An array containing individual arrays for each of the restored collections</param>
        protected override void LoadClientCollections( object[] collections )
        {
			// The client sends a dictionary from column key to a property array. A null here would
			// throw in the foreach.
			Dictionary<string, object> columns = collections[0] as Dictionary<string, object>;
			foreach (KeyValuePair<string, object> pair in columns)
			{
				ColumnResizeSetting item = this.ColumnSettings[pair.Key];

				if (item == null)
				{
					// An unknown key creates a new setting through the property, so the backing
					// field is set before it is used.
					item = new ColumnResizeSetting();
					item.ColumnKey = pair.Key;
					this._columnResizeSettings.Add(item);
                }

                if (item != null)
                    ((IClientState)item).LoadClientProperties(pair.Value as object[]);
            }            
        }

		/// <summary>
		/// Load the positional properties for the column resizing behavior from a client postback.
		/// </summary>
		/// <param name="collections"></param>
		protected override void LoadClientCollectionsTransactionList(object[] collections)
		{
			base.LoadClientCollectionsTransactionList(collections);
			// The transaction items are positional: [column key, property index, value].
			Dictionary<string, object> columns = collections[0] as Dictionary<string, object>;
			if (columns != null && columns.Count > 0)
			{
				foreach (KeyValuePair<string, object> pair in columns)
				{
					object[] column = (object[])pair.Value;
					// Reads the field directly. It relies on ColumnSettings having already created
					// the collection.
					ColumnResizeSetting setting = this._columnResizeSettings[(string)column[0]];
					if (setting == null)
					{
						setting = new ColumnResizeSetting();
						setting.ColumnKey = (string)column[0];
						this._columnResizeSettings.Add(setting);
					}

					if (setting != null)
						((IClientState)setting).LoadPositionalProperty((int)column[1], column[2]);
				}
			}
		}

        #endregion //LoadClientCollections

        #endregion //GridControls.GridBehavior Overrides

        #region Interface - IColumnResizing

        #region GetRoleInfo
        /// <summary>
        /// Returns the requested <see cref="RoleInfo"/>
        /// </summary>
        /// <param name="index"></param>
        protected override RoleInfo GetRoleInfo(int index)
        {
            // Out-of-range indexes return null instead of throwing.
            if (index < 0 || index >= this.GetRoleCount())
                return null;

            return _roleInfos[index];
        }
        #endregion //GetRoleInfo

        #region GetRoleCount
        /// <summary>
        /// Returns the number of roles in this behavior.
        /// </summary>
        protected override int GetRoleCount()
        {
            return 1;
        }
        #endregion //GetRoleCount

        #region ColumnSettings
		/// <summary>
		/// Returns a collection of <see cref="ColumnSetting "/>
		/// </summary>
        ColumnSettingCollection IColumnSettings.ColumnSettings
        {
            get { return this.ColumnSettings; }
        }
		#endregion //ColumnSettings

        #region ItemName
        /// <summary>
        /// Returns the name of the individual ColumnSetting in plural for serialization
        /// </summary>
        string IColumnSettings.ItemName
        {
            get
            {
                return SR.GetString("ColumnResizingSettingName");
            }
        }
        #endregion //ItemName

        #endregion // Interface IColumnResizing

        #endregion // Methods
    }

    /// <summary>
    /// Encapsulates the properties related to identifying the events of the 
    /// <see cref="T:Infragistics.Web.UI.GridControls.ColumnResizing"/> behavior that may cause an automatic postback to the server. 
    /// </summary>
    public class ColumnResizingAutoPostBackFlags : ObjectBase
    {
        #region Constants
        /// <summary>
        /// Contants used for identification of the properties and the actual object.
        /// </summary>
        private const string ColumnResizedID = "columnResized";
        
        #endregion Constants

        #region Constructor
        /// <summary>
        /// Initializes a new instance of type <see cref="ColumnResizingAutoPostBackFlags"/>
        /// </summary>
        /// <param name="trackViewState"></param>
        public ColumnResizingAutoPostBackFlags(bool trackViewState)
            : base(trackViewState)
        {
        }        
        #endregion // Constructor
        

        #region Properties

        #region Public Properties

        /// <summary>
        /// Gets or sets whether or not a postback will occur 
        /// when the <b>ColumnResized</b> event is raised.
        /// </summary>
        [LocalizedDescription("LD_ColumnResizingAutoPostBackFlags_P_ColumnResized")]
        [DefaultValue(false)]
        [NotifyParentProperty(true)]
        public bool ColumnResized
        {
            get
            {
                return this.GetValue(ColumnResizedID, false);
            }
            set
            {
                this.SetValue(ColumnResizedID, value);
            }
        }
        #endregion

        #region Overrides

        #region IsEmpty
        /// <summary>
        /// Returns whether or not all the fields of this object are unavailable 
        /// Primarily designed for property serialization.
        /// </summary>
        public override bool IsEmpty
        {
            get
            {
                // The only flag, so the object counts as empty exactly when ColumnResized is
                // false.
                return !this.ColumnResized;
            }
        }

        #endregion // IsEmpty 

        #region ToString

        /// <summary>
        /// Get a string representation with the state of the object.
        /// </summary>
        /// <returns>A string.</returns>
        public override string ToString()
        {
            if (IsEmpty)
                return string.Empty;

            string hasData = SR.GetString("LD_HasData");
            // Falls back to a fixed text when the resource string is missing or empty.
            return string.IsNullOrEmpty(hasData) ? "(Has Data)" : hasData;
        }
        #endregion // ToString

        #endregion // Overrides

        #endregion // Properties
    }


    /// <summary>
    /// Provides the custom client side event needed for <see cref="T:Infragistics.Web.UI.GridControls.ColumnResizing"/> behavior.
    /// </summary>
	public class ColumnResizingClientEvents : ClientEventsBase
	{
		#region Constants

        /// <summary>
        /// Client event property IDs. Their order must match _namesLocal.
        /// </summary>
        private const int ColumnResizingID = 1;

        private const int ColumnResizeDraggingID = 2;

        private const int ColumnResizedID = 3;


		private const int NumberOfPropertiesLocal = 3;

		/// <summary>
		/// The total number of client event properties.
		/// </summary>
		protected const int NumberOfProperties = 4;
		
		#endregion //Constants

		#region Constructor
		/// <summary>
		/// Creates a new instance of the ColumnResizingClientEvents class.
		/// </summary>
		public ColumnResizingClientEvents(WebDataGrid owner, bool trackViewState) : base(owner, trackViewState)
		{
			// Registers the local names in the order given, so they line up with IDs 1 to 3.
			AddNames( ColumnResizingClientEvents._namesLocal );
		}
		#endregion // Constructor

		#region Properties

		#region Public Properties

		#region ColumnResizing

		/// <summary>
		/// Gets or sets the name of the JavaScript function that will be called when the <see cref="T:Infragistics.Web.UI.GridControls.ColumnResizing"/> behavior begins dragging.
		/// </summary>
		[NotifyParentProperty(true)]
		[DefaultValue("")]
        [LocalizedDescription("LD_CV_ColumnResizing")]
        public string ColumnResizing 
        {
            get { return this.GetProperty(ColumnResizingID); }
            set { this.SetProperty(ColumnResizingID, value); }
        }
		#endregion // ColumnResizing

		#region ColumnResizeDragging
		/// <summary>
		/// Gets or sets the name of the JavaScript function that will be called when the <see cref="T:Infragistics.Web.UI.GridControls.ColumnResizing"/> behavior is moving.
		/// </summary>
        [LocalizedDescription("LD_CV_ColumnResizeDragging")]
        [DefaultValue("")]
		[NotifyParentProperty( true )]
		public string ColumnResizeDragging
		{
			get { return this.GetProperty( ColumnResizeDraggingID ); }
			set { this.SetProperty( ColumnResizeDraggingID, value ); }
		}

		#endregion // ColumnResizeDragging

		#region ColumnResized

		/// <summary>
		/// Gets or sets the name of the JavaScript function that will be called when the <see cref="T:Infragistics.Web.UI.GridControls.ColumnResizing"/> behavior event fires.
		/// </summary>
		[DefaultValue( "" )]
		[NotifyParentProperty( true )]
        [LocalizedDescription("LD_CV_ColumnResized")]
		public string ColumnResized
		{
			get { return this.GetProperty( ColumnResizedID ); }
			set { this.SetProperty( ColumnResizedID, value ); }
		}

		#endregion // ColumnResized

		#endregion // Public Properties
        #endregion //Properties

        #region Static Members
        /// <summary>
        /// The order here matches ColumnResizingID, ColumnResizeDraggingID and ColumnResizedID.
        /// </summary>
        private static string[] _namesLocal = new string[] 
		{ 
            "ColumnResizing",	
            "ColumnResizeDragging",
            "ColumnResized"
		};
		#endregion // Static Members

	}

	/// <summary>
	/// Event arguments for the <see cref="ColumnResizedEventHandler"/>.
	/// </summary>
	public class ColumnResizingEventArgs : EventArgs
	{
		#region Member Vairables

		Unit[] _originalWidths;
		GridField _column;
		GridField[] _columnsResized;

		#endregion // Member Vairables

		#region Constructor
		/// <summary>
		/// Initializes a new instance of the <see cref="ColumnResizingEventArgs"/> class.
		/// </summary>
		/// <param name="column">The grid column where the resizing was initiated from.</param>
		/// <param name="columnsResized">An array of <see cref="GridField"/>(s) that were resized, the array may contain a single item if only one column was resized.</param>
		/// <param name="originalWidths">An array of the original column widths before the resizing occurred.</param>
		public ColumnResizingEventArgs( GridField column, GridField[] columnsResized, Unit[] originalWidths)
		{
			this._originalWidths = originalWidths;
			this._column = column;
			this._columnsResized = columnsResized;
		}
		#endregion // Constructor

		#region Properties

		#region Public Properties
		#region Column
		/// <summary>
		/// Returns the grid column where the resizing originated from.
		/// </summary>
		public GridField Column
		{
			get
			{
				return this._column;
			}
		}
		#endregion // Column

		#region ColumnsResized
		/// <summary>
		/// Returns an array of <see cref="GridField"/> instances that represent the columns that were resized.
		/// </summary>
		public GridField[] ColumnsResized
		{
			get
			{
				return this._columnsResized;
			}
		}
		#endregion // ColumnsResized

		#region OriginalWidths
		/// <summary>
		/// Returns an array of <see cref="Unit"/> instances that represents the original widths of the columns, before resizing.
		/// </summary>
		public Unit[] OriginalWidths
		{
			get
			{
				return this._originalWidths;
			}
		}
		#endregion // OriginalWidths
		#endregion // Public Properties
		#endregion // Properties
	}
}
