/*
 * Holds the per-column editor settings for grid cell editing and carries them through view state
 * and client state. CreateColumnSettings builds the settings collection. SaveViewState,
 * LoadViewState and TrackViewState pass that collection's state alongside the behavior's own.
 * Client-side changes arrive in LoadClientCollections as a dictionary keyed by column key and are
 * applied to the matching settings. The behavior also registers its client script and creates its
 * client events object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Permissions;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// A component that defines cell editing behavior for rows in the WebDataGrid control.
	/// </summary>
	[LocalizedDescription("BHVRD_CellEditing")]
	[LocalizedDisplayName("BHVR_CellEditing")]
	[ParentObjectType(typeof(EditingCore))]
	public class CellEditing : EditableBehaviorBase
	{
		/// <summary>
		/// Returned by Name, so this string identifies the behavior.
		/// </summary>
		internal const string BehaviorName = "CellEditing";
		
		/// <summary>
		/// Stays null until CreateColumnSettings runs. SaveViewState and TrackViewState both test
		/// for null before using it.
		/// </summary>
		private EditingColumnSettings _editors;
		
		#region Framework Overrides
		protected override void OnLoad()
		{
			base.OnLoad();
		}

		protected override void OnUnload()
		{
			base.OnUnload();
		}

		public override string Name
		{
			get { return BehaviorName; }
		}
		
		protected override int PropCount
		{ 
			get
			{
				return (int)CellEditingProps.Count;
			}
		}
		#endregion 

		#region Public
		#region Methods
		/// <summary>
		/// Creates a new EditingColumnSettings collection that is not added to the WebDataGrid.
		/// </summary>
		public override ColumnSettingCollection CreateColumnSettings()
		{
			// Each call replaces any earlier collection. If the behavior is already tracking, the
			// new collection starts tracking too, so changes made to it afterwards are written to
			// view state.
			_editors = new EditingColumnSettings(this.Grid);
			if (this.IsTrackingViewState)
			{
				((IStateManager)_editors).TrackViewState();
			}
			return _editors;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets the collection of column settings for cell editors.
		/// </summary>
		[Editor("Infragistics.Web.UI.Design.ColumnSettingCollectionTypeEditor,Pelvalio.Web.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
		[LocalizedDescription("LD_P_ColumnEditors")]
		[NotifyParentProperty(true), 
		PersistenceMode(PersistenceMode.InnerProperty), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
		public EditingColumnSettings ColumnSettings
		{
			get
			{
				// Reads the collection through the base class's IColumnSettings implementation.
				// The cast yields null if that collection is of some other type.
				return ((IColumnSettings)this).ColumnSettings as EditingColumnSettings;
			}
		}
		#endregion

		#endregion 

		#region Internal
		
		#region Methods
		/// <summary>
		/// data[0] maps a column key to that column's client property array. Keys with no matching
		/// editor setting are skipped, not added.
		/// </summary>
		protected override void LoadClientCollections(object[] data)
		{
			Dictionary<string, object> collectionState = data[0] as Dictionary<string, object>;
			EditingColumnSetting setting;

			foreach (KeyValuePair<string, object> entry in collectionState)
			{
				setting = this.ColumnSettings[entry.Key];

				if (setting != null)
					((IClientState)setting).LoadClientProperties(entry.Value as object[]);		
			}
		}
		#endregion

		#endregion

		#region Scripts

        /// <summary>
        /// Register Behavior scripts
        /// </summary>
		protected override void RegisterScripts(List<ScriptReference> scriptReferences)
		{
			base.RegisterScripts(scriptReferences);

			ScriptReference cellEditingScript = new ScriptReference();
            cellEditingScript.Assembly = this.GetType().Assembly.FullName;
            // The debug flag chooses between two embedded script resources in this assembly.
            cellEditingScript.Name = FrameworkAssemblyRef.IsDebug
                ? "Infragistics.Web.UI.GridControls.WebDataGrid.js.igWebDataGridCellEditing.js"
                : "Infragistics.Web.UI.GridControls.WebDataGrid.js_obf.igWebDataGridCellEditing.js";

			scriptReferences.Add(cellEditingScript);			
		}
		#endregion

		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[NotifyParentProperty(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_P_ClientEvents")]
		public CellEditingClientEvents CellEditingClientEvents
		{
			get
			{
				return base.ClientEvents as CellEditingClientEvents;				
			}
		}

		protected override Infragistics.Web.UI.Framework.ClientEventsBase CreateClientEvents()
		{
			return new CellEditingClientEvents(this.Grid, true);
		}

		#region View State
		/// <summary>
		/// Accepts the two shapes SaveViewState produces. A two-element array such as {baseState,
		/// editorState} sends editorState to ColumnSettings and baseState to the base class. Any
		/// other value goes to the base class unchanged.
		/// </summary>
		protected override void LoadViewState(object savedState)
		{
			if (savedState == null)
				return;

			object[] stateData = savedState as object[];
			if (stateData != null && stateData.Length == 2)
			{
				savedState = stateData[0];
				((IStateManager)this.ColumnSettings).LoadViewState(stateData[1]);
			}

			base.LoadViewState(savedState);					
		}

		protected override object SaveViewState()
		{
			// This is null when there is no collection, when it is empty, or when it saves null.
			// In those cases only the base state is returned, which LoadViewState hands straight
			// to the base class.
			object state = this._editors == null || this._editors.Count == 0
				? null : ((IStateManager)this._editors).SaveViewState();

			if (state != null)
				return new object[] { base.SaveViewState(), state };

			
			return base.SaveViewState();
		}
		protected override void TrackViewState()
		{
			// The editor collection starts tracking as well, so its changes are kept from this
			// point on.
			if (this._editors != null)
				((IStateManager)this._editors).TrackViewState();

			base.TrackViewState();
		}
		#endregion
	}

	public class CellEditingClientEvents : EditableClientEvents
	{
		public CellEditingClientEvents(WebDataGrid owner, bool trackViewState)
			: base(owner, trackViewState)
		{

		}
	}
}
