using System;
using System.Collections.Generic;
using System.Text;
using System.ComponentModel;
using Infragistics.Web.UI.Framework;
using System.Web.UI;
using System.Collections;
using System.Web.Script.Serialization;
using Infragistics.Web.UI.Framework.AppStyling;


namespace Infragistics.Web.UI.GridControls
{
    public abstract class EditableBehaviorBase : GridBehavior,
        IColumnSettings        
    {
        #region Constants

        private const string EDITCELLCSSCLASS = "EB0";

        #endregion // Constants

        #region Private Members

        private EditModeActions _editModeActions = null;

        /// <summary>
        /// Rebuilt on every PreRender.
        /// </summary>
        private Hashtable _columnEditors;

        /// <summary>
        /// Stored so that reloading and unloading can remove the exact handler, which stops it
        /// being subscribed twice.
        /// </summary>
        private GridBehaviorEvents.PreRenderHandler _gridPreRender = null;

        private ColumnSettingCollection _columnSettings = null;


        protected EditableBehaviorBase()
            : base()
        {
        }

        #endregion // Private Members

		#region Interface IColumnSettings

		#region CreateColumnSettings
		/// <summary>
		/// Returns an editable column settings derived from the <see cref="ColumnSettingCollection"/>.
		/// </summary>
		public abstract ColumnSettingCollection CreateColumnSettings();
		#endregion //CreateColumnSettings

		#endregion // Interface IColumnSettings

        #region Overridden Methods
        #region GetRoleCount
        /// <summary>
        /// Returns the number of roles in this behavior.
        /// </summary>
        protected override int GetRoleCount()
        {
            return 1;
        }
        #endregion //GetRoleCount

        #region GetRoleInfo
        /// <summary>
        /// Returns the requested <see cref="RoleInfo"/>
        /// </summary>
        /// <param name="index"></param>
        protected override RoleInfo GetRoleInfo(int index)
        {
            if (index < 0 || index >= this.GetRoleCount())
                return null;

            // Index 0, the edit cell role, is the only one.
            return this._roleInfos[index];
        }
        #endregion //GetRoleInfo

         #region OnLoad
        /// <summary>
        /// Called during the OnLoad event of the Page lifecyle
        /// </summary>
        protected override void OnLoad()
        {
            // Removes any earlier subscription before adding a new one, so the check runs once per
            // render.
            if (this._gridPreRender != null)
                this.Grid.BehaviorEvents.PreRender -= _gridPreRender;

            this.Grid.BehaviorEvents.PreRender += _gridPreRender = new GridBehaviorEvents.PreRenderHandler(BehaviorEvents_PreRender);
        }
        #endregion OnLoad

        #region OnUnload
        /// <summary>
        /// Called when the behavior is being unloaded from the web page
        /// </summary>
        protected override void OnUnload()
        {
            if (this._gridPreRender != null)
                this.Grid.BehaviorEvents.PreRender -= _gridPreRender;
        }
        #endregion OnUnload

        #endregion // Overridden Methods

        #region Base Class Overrides
 

		#region RegisterScripts
		protected override void RegisterScripts(List<ScriptReference> scriptReferences)
		{
			base.RegisterScripts(scriptReferences);
			
			ScriptReference scriptRef = new ScriptReference();
			scriptRef.Assembly = this.GetType().Assembly.FullName;
			scriptRef.Name = FrameworkAssemblyRef.IsDebug ? "Infragistics.Web.UI.GridControls.WebDataGrid.js.igWebDataGridEditBase.js" : "Infragistics.Web.UI.GridControls.WebDataGrid.js_obf.igWebDataGridEditBase.js";
			scriptReferences.Add(scriptRef);

		}

		#endregion // RegisterScripts

        #region SaveClientProperties

		/// <summary>
		/// Has the behavior save the necessary properties onto the client state.
		/// </summary>
		protected override void SaveClientProperties()
		{
            // The css class is resolved against role 0, the edit cell role.
            this.WriteClientOnlyProperty("ecc", this.ResolveCssClass(this.EditCellCssClass, 0));
            base.SaveClientProperties();
		}

        #endregion //SaveClientProperties

		#region SaveClientObjects

		/// <summary>
		/// Save any client objects to the state.
		/// </summary>
		protected override void SaveClientObjects(ArrayList propertyObjectList)
		{
			base.SaveClientObjects( propertyObjectList );
			propertyObjectList.Add( this.EditModeActions );
		}
		#endregion //SaveClientObjects

        #region LoadClientObjects

        /// <summary>
        /// Used to initialize the client objects.
        /// </summary>
		/// <param name="objects">An array containing the properties associated with the client objects.</param>
		protected override int LoadClientObjects( object[] objects )
        {
			((IClientState)this.EditModeActions).LoadClientState( objects[0] as object[] );

			// Reports that one object was consumed, matching the single EditModeActions added by
			// SaveClientObjects.
			return 1;
        }
        #endregion //LoadClientObjects

		#region LoadClientObjectsTransactionList
		/// <summary>
		/// Load the data from the client transactions.
		/// </summary>
		protected override void LoadClientObjectsTransactionList()
		{
			base.LoadClientObjectsTransactionList();
			((IClientState)this.EditModeActions).LoadTransationList(false);
		}
		#endregion //LoadClientObjectsTransactionList

		#region SaveClientCollections

		/// <summary>
		/// Add the members needed to be serialized for client collections.
		/// </summary>
		/// <param name="collectionList">List of objects to be serialized.</param>
		protected override void SaveClientCollections(ArrayList collectionList)
		{
			base.SaveClientCollections(collectionList);
			collectionList.Add(((IColumnSettings)this).ColumnSettings);
        }

        #endregion //SaveClientCollections

        #region LoadClientCollections

        /// <summary>
		/// Is called upon to setup the members that need to be restored based on the clientState.
		/// This function is called after the prev state has been restored.
        /// </summary>
		/// <param name="data">An array containing individual arrays for each of the restored collections</param>
		protected override void LoadClientCollections( object[] data )
        {
            // Derived behaviors must override this, or loading client state throws.
            throw new System.NotImplementedException("An editable behavior must implement LoadClientCollections to restor its column settings.");
        }

        #endregion //LoadClientCollections

        #endregion // Base Class Overrides

        #region Properties

        #region Public Properties

        #region EditCellCssClass
        /// <summary>
        /// Gets or sets the class (or classes) used to define the style of the cell that is in edit mode.
        /// </summary>
        /// <remarks>
        /// <para class="body">
        /// This property takes a css class (or a space-delimited list of css classes) as a value.
        /// Classes from various stylesheets may be used in this value.
        /// These classes should define properties like cursor, background-color, color, border, etc.
        /// </para>
        /// </remarks>
        [NotifyParentProperty(true)]
        [DefaultValue("")]
        [LocalizedDescription("LD_P_EditCellCssClass")]
        public string EditCellCssClass
        {
            get
            {
                return this.GetValue( EDITCELLCSSCLASS, "" );
            }
            set
            {
                this.SetValue( EDITCELLCSSCLASS, value );
            }
        }
        #endregion //EditCellCssClass

		#region EditModeActions

        /// <summary>
		/// Object for storing settings as related to the behavior of the controls in edit-mode.
        /// </summary>
		[LocalizedDescription("LD_P_EditModeActions")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter( typeof( ExpandableObjectConverter ) )]
        [NotifyParentProperty(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public EditModeActions EditModeActions
        {
            get
            {
                if ( this._editModeActions == null )
                    this._editModeActions = new EditModeActions();

                return this._editModeActions;
            }
        }
		#endregion // EditModeActions

        #endregion // Public Properties

		#region Protected Properties

		#region ColumnSettingName

		/// <summary>
		/// Gets the name of the singular column setting object.
		/// </summary>
		protected virtual string ColumnSettingName
		{
			get
			{
                return SR.GetString("ColumnSettingName");
            }
		}
		#endregion //ColumnSettingName

		#endregion Protected Properties

        #endregion Properties

        #region Methods

		#region Protected Methods

        #region BehaviorEvents_PreRender
        protected virtual void BehaviorEvents_PreRender(object sender)
        {
            // Skips editor checks at design time.
            if (this.Grid.RunBot.DesignMode)
                return;

            this._columnEditors = new Hashtable();
    
            // The cast throws if the collection holds anything other than ColumnEditSetting.
            foreach (ColumnEditSetting setting in ((IColumnSettings)this).ColumnSettings)
            {
                Control editor = setting.Editor;
                ISupportEmbeddableEditors embeddableEditor = editor as ISupportEmbeddableEditors;

                // For a non-editor control, looks for a provider with the same ID to check the
                // type against instead.
                if (embeddableEditor == null && editor != null)
                {
                    foreach (EditorProviderBase providerBase in this.Grid.EditorProviders)
                    {
                        if (providerBase.ID.Equals(setting.EditorID))
                        {
                            embeddableEditor = providerBase;
                            break;
                        }
                    }
                }

                if (embeddableEditor != null)
                {
                    string columnKey = setting.ColumnKey;
                    // Looks only in Fields, not in Columns. A key with no field skips the check.
                    ControlDataField field = this.Grid.Fields.FromKey( columnKey );

                    // Throws during PreRender when the editor cannot handle the field's data type,
                    // with the editor ID and column key in the message.
                    if ( field != null && ! embeddableEditor.CanEditType( field.Type ) )
                        throw new Exception( string.Format( SR.GetString("LE_CantEditType_GridEditing"), setting.EditorID, columnKey ) );
                }
            }
        }
        #endregion // BehaviorEvents_PreRender

        #endregion // Protected Methods

        #endregion Methods

        #region Interface IColumnSettings

        #region ColumnSettings
        /// <summary>
        /// Returns a collection of <see cref="ColumnSetting"/> based on the individual behavior.
        /// </summary>
        ColumnSettingCollection IColumnSettings.ColumnSettings
        {
            get 
			{
				// Created lazily by the derived behavior and reused afterwards.
				if(_columnSettings == null)
					_columnSettings = CreateColumnSettings();
				return _columnSettings;
			}
        }
        #endregion //ColumnSettings

		#region ItemName
		/// <summary>
		/// Returns the name of the individual ColumnEdtSetting in plural for serialization
		/// </summary>
		string IColumnSettings.ItemName
		{
			get
			{
				return this.ColumnSettingName;
			}
		}
		#endregion //ItemName

        #endregion // Interface IColumnSettings

		#region Private Members
		private RoleInfo[] _roleInfos = new RoleInfo[] {
                new RoleInfo("EditCell", -1, null, ClientActionsPriority.Medium )                
            };
        #endregion // Private Members
    }
}
