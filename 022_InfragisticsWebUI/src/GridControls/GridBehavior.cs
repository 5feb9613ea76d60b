using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;

namespace Infragistics.Web.UI.GridControls
{
	#region IBehaviorInterface

	/// <summary>
	/// Marks the interface through which a behavior is found in the grid's behaviors.
	/// </summary>
	public interface IBehaviorInterface
	{
	}

	#endregion // IBehaviorInterface

	#region GridBehavior

	/// <summary>
	/// Base of the grid's behaviors (paging, sorting, selection...). A behavior lives in the
	/// grid's Behaviors collection, keeps its properties in view state and client state, and
	/// hooks into the grid through its BehaviorEvents.
	/// </summary>
	[TypeConverter(typeof(ExpandableObjectConverter))]
	public abstract class GridBehavior : ObjectBase, IGridBehavior, ICollectionObject
	{
		private const string ENABLED = "GB_E";

		private GridBehaviorCollection _ownerCollection;
		private ClientEventsBase _clientEvents;
		private List<Pair> _eventList;

		protected GridBehavior()
		{
		}

		protected GridBehavior(bool trackViewState) : base(trackViewState)
		{
		}

		#region Properties

		/// <summary>
		/// The name the behavior is registered under; each behavior type has its own.
		/// </summary>
		[Browsable(false)]
		public abstract string Name { get; }

		/// <summary>
		/// Whether the behavior takes part in rendering and client state.
		/// </summary>
		[DefaultValue(true)]
		[NotifyParentProperty(true)]
		public virtual bool Enabled
		{
			get { return this.GetValue(ENABLED, true); }
			set { this.SetValue(ENABLED, value); }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public GridBehaviorCollection OwnerCollection
		{
			get { return this._ownerCollection; }
		}

		/// <summary>
		/// The grid the behavior belongs to.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public WebDataGrid Grid
		{
			get
			{
				if (this._ownerCollection == null)
					return null;
				return this._ownerCollection.ControlMain as WebDataGrid;
			}
		}

		/// <summary>
		/// The client events object of the behavior, created on first use.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		protected ClientEventsBase ClientEvents
		{
			get
			{
				if (this._clientEvents == null)
				{
					this._clientEvents = this.CreateClientEvents();
					if (this._clientEvents != null && this.IsTrackingViewState)
						((IStateManager)this._clientEvents).TrackViewState();
				}
				return this._clientEvents;
			}
		}

		protected bool HasClientEvents
		{
			get { return this._clientEvents != null; }
		}

		protected virtual bool RequiresDataBinding
		{
			get { return false; }
		}

		#endregion // Properties

		#region Methods

		protected virtual ClientEventsBase CreateClientEvents()
		{
			return null;
		}

		/// <summary>
		/// The server events the behavior recorded while its client state was loaded; they are
		/// raised by RaiseServerEvents.
		/// </summary>
		protected internal List<Pair> EventList
		{
			get
			{
				if (this._eventList == null)
					this._eventList = new List<Pair>();
				return this._eventList;
			}
		}

		/// <summary>
		/// The class of the behavior's role at the index followed by the given css class.
		/// </summary>
		protected string ResolveCssClass(string cssClass, int roleIndex)
		{
			RoleInfo role = this.GetRoleInfo(roleIndex);
			WebDataGrid grid = this.Grid;
			if (role == null || grid == null)
				return cssClass == null ? string.Empty : cssClass;
			return grid.RunBot.StyleBot.GetStyleClassString(role.Index, cssClass);
		}

		protected virtual void OnLoad()
		{
		}

		protected virtual void OnUnload()
		{
		}

		protected virtual void OnAction(string actionType, object id, object value, object tag)
		{
		}

		protected virtual bool OnItemCommand(object source, HandleCommandEventArgs args)
		{
			return false;
		}

		protected virtual void RegisterScripts(List<ScriptReference> scriptReferences)
		{
		}

		protected virtual bool MultiInstancesAllowed()
		{
			return false;
		}

		protected virtual int GetRoleCount()
		{
			return 0;
		}

		protected virtual RoleInfo GetRoleInfo(int index)
		{
			return null;
		}

		protected virtual void OnCallbackCreated(CallbackObject callbackObject)
		{
		}

		protected virtual void OnCallbackRender(CallbackObject callbackObject, StringBuilder responseJSONString)
		{
		}

		/// <summary>
		/// Raises the behavior's server events once its client state is loaded.
		/// </summary>
		protected internal virtual void RaiseServerEvents()
		{
		}

		#endregion // Methods

		#region IGridBehavior

		void IGridBehavior.OnLoad() { this.OnLoad(); }
		void IGridBehavior.OnUnload() { this.OnUnload(); }
		void IGridBehavior.OnAction(string actionType, object id, object value, object tag) { this.OnAction(actionType, id, value, tag); }
		bool IGridBehavior.OnItemCommand(object source, HandleCommandEventArgs args) { return this.OnItemCommand(source, args); }
		void IGridBehavior.RegisterScripts(List<ScriptReference> scriptReferences) { this.RegisterScripts(scriptReferences); }
		bool IGridBehavior.MultiInstancesAllowed() { return this.MultiInstancesAllowed(); }
		int IGridBehavior.GetRoleCount() { return this.GetRoleCount(); }
		RoleInfo IGridBehavior.GetRoleInfo(int index) { return this.GetRoleInfo(index); }
		void IGridBehavior.OnCallbackCreated(CallbackObject callbackObject) { this.OnCallbackCreated(callbackObject); }
		void IGridBehavior.OnCallbackRender(CallbackObject callbackObject, StringBuilder responseJSONString) { this.OnCallbackRender(callbackObject, responseJSONString); }
		bool IGridBehavior.RequiresDataBinding { get { return this.RequiresDataBinding; } }

		#endregion // IGridBehavior

		#region ICollectionObject

		string ICollectionObject.GetObjectType()
		{
			return this.GetType().FullName.Replace('.', '~');
		}

		void ICollectionObject.OnRemovedFromCollection(ObjectCollection owner)
		{
			this._ownerCollection = null;
		}

		void ICollectionObject.OnAddedToCollection(ObjectCollection owner)
		{
			this._ownerCollection = owner as GridBehaviorCollection;
		}

		void ICollectionObject.SetDirty()
		{
			foreach (string key in this.ViewState.Keys)
				this.ViewState.SetItemDirty(key, true);
		}

		[Browsable(false)]
		public int Index
		{
			get { return this._ownerCollection == null ? -1 : this._ownerCollection.IndexOf(this); }
		}

		#endregion // ICollectionObject
	}

	#endregion // GridBehavior

	#region GridBehaviorCollection

	/// <summary>
	/// The behaviors of a grid (or of a behavior container such as EditingCore).
	/// </summary>
	public class GridBehaviorCollection : ObjectCollection
	{
		public GridBehaviorCollection()
		{
		}

		public GridBehaviorCollection(object owner, WebControl controlMain)
		{
			this.InitializeReferences(controlMain, owner);
		}

		public GridBehavior this[int index]
		{
			get { return (GridBehavior)this.GetItem(index); }
		}

		public int Add(GridBehavior behavior)
		{
			return this.InternalAdd(behavior);
		}

		/// <summary>
		/// The behavior of the type, or null.
		/// </summary>
		public T GetBehavior<T>() where T : GridBehavior
		{
			foreach (GridBehavior behavior in this)
			{
				T found = behavior as T;
				if (found != null)
					return found;
			}
			return null;
		}

		/// <summary>
		/// The first enabled behavior that offers the interface, or null.
		/// </summary>
		public T GetBehaviorByInterface<T>() where T : class, IBehaviorInterface
		{
			foreach (GridBehavior behavior in this)
			{
				T found = behavior as T;
				if (found != null && behavior.Enabled)
					return found;
			}
			return null;
		}

		/// <summary>
		/// Loads the enabled behaviors (they hook into the grid's events).
		/// </summary>
		public void LoadBehaviors()
		{
			foreach (GridBehavior behavior in this)
			{
				if (behavior.Enabled)
					((IGridBehavior)behavior).OnLoad();
			}
		}

		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			Type type = Type.GetType(objectType.Replace('~', '.'));
			return type == null ? null : Activator.CreateInstance(type) as ICollectionObject;
		}
	}

	public class EditingBehaviorCollection : GridBehaviorCollection
	{
		public EditingBehaviorCollection(EditingCore owner, WebControl controlMain) : base(owner, controlMain)
		{
		}
	}

	#endregion // GridBehaviorCollection

	#region EditableClientEvents, EditingClientEvents

	/// <summary>
	/// The client events of a behavior that puts a cell into edit mode.
	/// </summary>
	public class EditableClientEvents : ClientEventsBase
	{
		private const int EnteringEditModeID = 1;
		private const int EnteredEditModeID = 2;
		private const int ExitingEditModeID = 3;
		private const int ExitedEditModeID = 4;

		private const int NumberOfPropertiesLocal = 4;
		protected new const int NumberOfProperties = 5;

		private static string[] _namesLocal = new string[] { "EnteringEditMode", "EnteredEditMode", "ExitingEditMode", "ExitedEditMode" };

		public EditableClientEvents(WebDataGrid owner, bool trackViewState) : base(owner, trackViewState)
		{
			this.AddNames(_namesLocal);
		}

		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_EnteringEditMode")]
		public string EnteringEditMode
		{
			get { return this.GetProperty(EnteringEditModeID); }
			set { this.SetProperty(EnteringEditModeID, value); }
		}

		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_EnteredEditMode")]
		public string EnteredEditMode
		{
			get { return this.GetProperty(EnteredEditModeID); }
			set { this.SetProperty(EnteredEditModeID, value); }
		}

		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_ExitingEditMode")]
		public string ExitingEditMode
		{
			get { return this.GetProperty(ExitingEditModeID); }
			set { this.SetProperty(ExitingEditModeID, value); }
		}

		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_ExitedEditMode")]
		public string ExitedEditMode
		{
			get { return this.GetProperty(ExitedEditModeID); }
			set { this.SetProperty(ExitedEditModeID, value); }
		}
	}

	/// <summary>
	/// The client events of the editing behaviors (adding, updating and deleting rows).
	/// </summary>
	public class EditingClientEvents : ClientEventsBase
	{
		private const int RowUpdatingID = 1;
		private const int RowUpdatedID = 2;
		private const int RowAddingID = 3;
		private const int RowAddedID = 4;
		private const int RowsDeletingID = 5;
		private const int RowDeletedID = 6;

		private static string[] _namesLocal = new string[] { "RowUpdating", "RowUpdated", "RowAdding", "RowAdded", "RowsDeleting", "RowDeleted" };

		public EditingClientEvents(WebDataGrid owner, bool trackViewState) : base(owner, trackViewState)
		{
			this.AddNames(_namesLocal);
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public WebDataGrid Grid
		{
			get { return this.Owner as WebDataGrid; }
			set { this.Owner = value; }
		}

		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_RowUpdating")]
		public string RowUpdating
		{
			get { return this.GetProperty(RowUpdatingID); }
			set { this.SetProperty(RowUpdatingID, value); }
		}

		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_RowUpdated")]
		public string RowUpdated
		{
			get { return this.GetProperty(RowUpdatedID); }
			set { this.SetProperty(RowUpdatedID, value); }
		}

		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_RowAdding")]
		public string RowAdding
		{
			get { return this.GetProperty(RowAddingID); }
			set { this.SetProperty(RowAddingID, value); }
		}

		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_RowAdded")]
		public string RowAdded
		{
			get { return this.GetProperty(RowAddedID); }
			set { this.SetProperty(RowAddedID, value); }
		}

		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_RowsDeleting")]
		public string RowsDeleting
		{
			get { return this.GetProperty(RowsDeletingID); }
			set { this.SetProperty(RowsDeletingID, value); }
		}

		[DefaultValue("")]
		[NotifyParentProperty(true)]
		[LocalizedDescription("LD_CV_RowDeleted")]
		public string RowDeleted
		{
			get { return this.GetProperty(RowDeletedID); }
			set { this.SetProperty(RowDeletedID, value); }
		}
	}

	#endregion // EditableClientEvents, EditingClientEvents

	#region Filtering

	/// <summary>
	/// The filtering behavior: filter settings per column, the filter rules are evaluated by the
	/// client script and the data source's row filter.
	/// </summary>
	public class Filtering : EditableBehaviorBase
	{
		internal const string BehaviorName = "Filtering";

		private ColumnFilteringSettings _columnSettings;

		public override string Name
		{
			get { return BehaviorName; }
		}

		public override ColumnSettingCollection CreateColumnSettings()
		{
			this._columnSettings = new ColumnFilteringSettings(this.Grid);
			return this._columnSettings;
		}

		protected override ClientEventsBase CreateClientEvents()
		{
			return new FilteringClientEvents(this.Grid, this, this.IsTrackingViewState);
		}

		protected override void RegisterScripts(List<ScriptReference> scriptReferences)
		{
			base.RegisterScripts(scriptReferences);
			ScriptReference script = new ScriptReference();
			script.Assembly = this.GetType().Assembly.FullName;
			script.Name = FrameworkAssemblyRef.IsDebug ?
				WebDataGridAssemblyRef.WebDataGridFilteringScript : WebDataGridAssemblyRef.WebDataGridFilteringScript_release;
			scriptReferences.Add(script);
		}
	}

	#endregion // Filtering
}
