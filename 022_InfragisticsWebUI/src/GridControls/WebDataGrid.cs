using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Security.Permissions;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Xml;
using System.Xml.XPath;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.GridControls
{
	#region BaseGrid

	/// <summary>
	/// The base of the data grids: fields (columns) and records bound from the data source, the
	/// item template map and the helpers the grid model shares.
	/// </summary>
	public abstract class BaseGrid : FlatDataBoundControl, IXPathDataNavigableObject
	{
		private static JavaScriptSerializer _serializer;

		private ItemTemplateMap _itemTemplateMap;

		protected BaseGrid()
		{
		}

		/// <summary>
		/// One serializer for the client values of all grids.
		/// </summary>
		public static JavaScriptSerializer JavaScriptSerializer
		{
			get
			{
				if (_serializer == null)
					_serializer = new JavaScriptSerializer();
				return _serializer;
			}
		}

		/// <summary>
		/// Renders a control (a template container) to markup.
		/// </summary>
		public static string RenderControlToString(Control control)
		{
			StringBuilder sb = new StringBuilder();
			using (StringWriter sw = new StringWriter(sb, System.Globalization.CultureInfo.InvariantCulture))
			using (HtmlTextWriter writer = new HtmlTextWriter(sw))
			{
				control.RenderControl(writer);
			}
			return sb.ToString();
		}

		protected internal new GridRunBot RunBot
		{
			get { return (GridRunBot)base.RunBot; }
		}

		protected override Infragistics.Web.UI.Framework.RunBot CreateRunBot()
		{
			return new GridRunBot(this);
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public abstract GridFieldCollection Fields { get; }

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public abstract ControlDataRecordCollection Records { get; }

		/// <summary>
		/// Whether the bound records are kept in view state; otherwise the grid binds on every
		/// request.
		/// </summary>
		[DefaultValue(false)]
		[LocalizedCategory("LC_Behavior")]
		public bool EnableDataViewState
		{
			get { object o = this.ViewState["EnableDataViewState"]; return o == null ? false : (bool)o; }
			set { this.ViewState["EnableDataViewState"] = value; }
		}

		protected internal new bool IsInitialized
		{
			get { return base.IsInitialized; }
		}

		/// <summary>
		/// The templates assigned to single cells, by cell.
		/// </summary>
		protected internal ItemTemplateMap ItemTemplateMap
		{
			get
			{
				if (this._itemTemplateMap == null)
					this._itemTemplateMap = new ItemTemplateMap();
				return this._itemTemplateMap;
			}
		}

		/// <summary>
		/// Binds a record to the data record at the index of the current data (its own index
		/// when -1).
		/// </summary>
		protected internal virtual void InitRecord(ControlDataRecord record, int index)
		{
			DataSourceObjectView view = this.GetDataView();
			if (view == null || view.DataAdapter == null || view.DataAdapter.Records == null)
				return;
			if (index == -1)
				index = record.Index;
			int i = 0;
			foreach (DataRecord dataRecord in view.DataAdapter.Records)
			{
				if (i++ == index)
				{
					record.DataSourceRecord = dataRecord;
					return;
				}
			}
		}

		/// <summary>
		/// Puts the template of a cell (its own, or the one its TemplateId names) into the cell's
		/// container.
		/// </summary>
		protected internal virtual void InstantiateTemplate(ControlDataItem item, ITemplate template, string prefix)
		{
			if (template == null)
				template = item.Template;
			if (template == null)
				return;
			this.RunBot.InstantiateTemplate(item, template, prefix + item.Record.Index + "_" + item.Index);
		}

		/// <summary>
		/// The view of the bound data.
		/// </summary>
		public DataSourceObjectView GetDataView()
		{
			DataSourceObject dso = this.GetDataSourceObject();
			if (dso == null)
				return null;
			return dso.GetView(this.DataMember) as DataSourceObjectView;
		}

		#region IXPathDataNavigableObject

		IXPathDataNavigable IXPathDataNavigableObject.Xml
		{
			get { return this.GetXml(); }
		}

		void IXPathDataNavigableObject.Reset()
		{
			this.ResetXml();
		}

		protected abstract IXPathDataNavigable GetXml();

		protected abstract void ResetXml();

		#endregion // IXPathDataNavigableObject
	}

	#endregion // BaseGrid

	#region ItemTemplateMap

	/// <summary>
	/// The template ids of single cells, keyed by the cell's id pair.
	/// </summary>
	public class ItemTemplateMap
	{
		private Dictionary<string, string> _map = new Dictionary<string, string>();

		private static string KeyOf(ItemIDPair idPair)
		{
			return BaseGrid.JavaScriptSerializer.Serialize(idPair);
		}

		public string FindTemplateId(ItemIDPair idPair)
		{
			string id;
			return this._map.TryGetValue(KeyOf(idPair), out id) ? id : null;
		}

		public void Add(ItemIDPair idPair, string templateId)
		{
			this._map[KeyOf(idPair)] = templateId;
		}

		public void Remove(ItemIDPair idPair)
		{
			this._map.Remove(KeyOf(idPair));
		}
	}

	#endregion // ItemTemplateMap

	#region GridFieldCollection

	/// <summary>
	/// The columns of the WebDataGrid.
	/// </summary>
	public class GridFieldCollection : FieldCollection
	{
		public GridFieldCollection()
		{
		}

		public GridFieldCollection(BaseGrid grid) : base(grid)
		{
		}

		public new GridField this[int index]
		{
			get { return base[index] as GridField; }
		}

		public new GridField this[string key]
		{
			get { return base.FromKey(key) as GridField; }
		}

		public new GridField FromKey(string key)
		{
			return base.FromKey(key) as GridField;
		}
	}

	#endregion // GridFieldCollection

	#region GridRunBot, GridStyleBot

	/// <summary>
	/// The RunBot of the grid: adds the behaviors to the client state, scripts and styling roles.
	/// </summary>
	public class GridRunBot : RunBot
	{
		private WebDataGrid _grid;

		public GridRunBot(BaseGrid grid) : base(grid)
		{
			this._grid = grid as WebDataGrid;
		}

		protected internal new GridStyleBot StyleBot
		{
			get { return (GridStyleBot)base.StyleBot; }
		}

		protected override StyleBot CreateStyleBot()
		{
			return new GridStyleBot(this.Control, this);
		}

		protected internal override void PopulateScriptDescriptor(ScriptBehaviorDescriptor descriptor)
		{
			base.PopulateScriptDescriptor(descriptor);
			descriptor.Name = this.Control.ID;
			descriptor.Type = WebDataGridAssemblyRef.WebDataGridTypeName;
		}

		protected override void RegisterScripts(List<ScriptReference> scriptReferences)
		{
			base.RegisterScripts(scriptReferences);
			string assemblyName = typeof(WebDataGrid).Assembly.FullName;
			bool debug = FrameworkAssemblyRef.IsDebug;
			scriptReferences.Add(this.GetScriptReference(assemblyName, debug ? WebDataGridAssemblyRef.WebDataGridBaseScript : WebDataGridAssemblyRef.WebDataGridBaseScript_release));
			scriptReferences.Add(this.GetScriptReference(assemblyName, debug ? WebDataGridAssemblyRef.WebDataGridScript : WebDataGridAssemblyRef.WebDataGridScript_release));
			if (this._grid == null)
				return;
			foreach (GridBehavior behavior in this._grid.Behaviors)
			{
				if (behavior.Enabled)
					((IGridBehavior)behavior).RegisterScripts(scriptReferences);
			}
			this._grid.BehaviorEvents.OnRegisterScripts(scriptReferences);
		}

		protected override void SaveClientObjects(ArrayList propertyObjectList)
		{
			base.SaveClientObjects(propertyObjectList);
			if (this._grid == null)
				return;
			foreach (GridBehavior behavior in this._grid.Behaviors)
			{
				if (behavior.Enabled)
					propertyObjectList.Add(behavior);
			}
		}

		protected override int LoadClientObjects(object[] objects)
		{
			int offset = base.LoadClientObjects(objects);
			if (this._grid == null || objects == null)
				return offset;
			int count = 0;
			foreach (GridBehavior behavior in this._grid.Behaviors)
			{
				if (!behavior.Enabled)
					continue;
				if (offset + count < objects.Length)
					((IClientState)behavior).LoadClientState(objects[offset + count] as object[]);
				count++;
			}
			return offset + count;
		}

		protected override void RaisePostDataChangedEvent()
		{
			base.RaisePostDataChangedEvent();
			if (this._grid == null)
				return;
			foreach (GridBehavior behavior in this._grid.Behaviors)
			{
				if (behavior.Enabled)
					behavior.RaiseServerEvents();
			}
		}

		/// <summary>
		/// The grid's roles followed by the roles of its enabled behaviors; each behavior role gets
		/// its place in the list as its Index.
		/// </summary>
		protected override AppStyleInfo AppStyleInfo()
		{
			List<RoleInfo> roles = new List<RoleInfo>();
			roles.Add(new RoleInfo("Control", 0, null, 0));
			roles.Add(new RoleInfo("Header", -1, null, 0));
			roles.Add(new RoleInfo("HeaderCaption", -1, null, 0));
			roles.Add(new RoleInfo("Footer", -1, null, 0));
			roles.Add(new RoleInfo("FooterCaption", -1, null, 0));
			roles.Add(new RoleInfo("Item", -1, null, 0));
			roles.Add(new RoleInfo("AltItem", -1, null, 0));
			roles.Add(new RoleInfo("ScrollbarIntersection", -1, null, 0));
			roles.Add(new RoleInfo("HeaderScrollbarIntersection", -1, null, 0));
			roles.Add(new RoleInfo("FooterScrollbarIntersection", -1, null, 0));
			for (int i = 0; i < roles.Count; i++)
				roles[i].Index = i;

			if (this._grid != null)
			{
				foreach (GridBehavior behavior in this._grid.Behaviors)
				{
					IGridBehavior gb = behavior;
					int count = gb.GetRoleCount();
					for (int i = 0; i < count; i++)
					{
						RoleInfo role = gb.GetRoleInfo(i);
						if (role == null)
							continue;
						role.Index = roles.Count;
						roles.Add(role);
					}
				}
			}
			return new AppStyleInfo("WebDataGrid", "ig_dataGrid.css", "igg_", roles.ToArray());
		}
	}

	/// <summary>
	/// The StyleBot of the grid.
	/// </summary>
	public class GridStyleBot : StyleBot
	{
		public GridStyleBot(Control control, IProvideAppStyling iProvideAppStyling) : base(control, iProvideAppStyling)
		{
		}
	}

	#endregion // GridRunBot, GridStyleBot

	#region WebDataGridBehaviors

	/// <summary>
	/// The behaviors of the WebDataGrid, with a property for each behavior type; reading one
	/// that is not there adds it, disabled.
	/// </summary>
	public class WebDataGridBehaviors : GridBehaviorCollection
	{
		public WebDataGridBehaviors(WebDataGrid grid) : base(grid, grid)
		{
		}

		private T GetOrCreate<T>() where T : GridBehavior, new()
		{
			T behavior = this.GetBehavior<T>();
			if (behavior == null)
			{
				behavior = new T();
				behavior.Enabled = false;
				this.Add(behavior);
			}
			return behavior;
		}

		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Paging Paging
		{
			get { return this.GetOrCreate<Paging>(); }
		}

		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Sorting Sorting
		{
			get { return this.GetOrCreate<Sorting>(); }
		}

		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Selection Selection
		{
			get { return this.GetOrCreate<Selection>(); }
		}

		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public RowSelectors RowSelectors
		{
			get { return this.GetOrCreate<RowSelectors>(); }
		}

		[NotifyParentProperty(true)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public ColumnResizing ColumnResizing
		{
			get { return this.GetOrCreate<ColumnResizing>(); }
		}
	}

	#endregion // WebDataGridBehaviors

	#region WebDataGrid

	/// <summary>
	/// The data grid: shows the bound records as rows under a header of column captions, with
	/// behaviors (paging, sorting, selection, editing...) added through Behaviors. It renders by
	/// transforming the XML of its fields and records with the XSL its GridRenderer writes.
	/// </summary>
	[ToolboxData("<{0}:WebDataGrid runat=server></{0}:WebDataGrid>")]
	[Designer("Infragistics.Web.UI.Design.WebDataGridDesigner,Pelvalio.Web.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb")]
	[UltraLicense("WebDataGrid")]
	[LicenseProvider(typeof(UltraLicenseProvider))]
	[ParseChildren(true)]
	[PersistChildren(false)]
	[AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
	public class WebDataGrid : BaseGrid
	{
		#region Event keys

		internal static readonly object EventPageChangedID = new object();
		internal static readonly object EventColumnSortedID = new object();
		internal static readonly object EventColumnResizedID = new object();
		internal static readonly object EventRowSelectionChangedID = new object();
		internal static readonly object EventCellSelectionChangedID = new object();
		internal static readonly object EventColumnSelectionChangedID = new object();
		internal static readonly object EventRowAddedID = new object();
		internal static readonly object EventRowAddingID = new object();
		internal static readonly object EventRowDeletedID = new object();
		internal static readonly object EventRowDeletingID = new object();
		internal static readonly object EventRowUpdatedID = new object();
		internal static readonly object EventRowUpdatingID = new object();
		internal static readonly object EventInitializeRowID = new object();

		#endregion // Event keys

		private GridFieldCollection _fields;
		private GridRecordCollection _rows;
		private WebDataGridBehaviors _behaviors;
		private GridBehaviorEvents _behaviorEvents;
		private EditorProviderCollection _editorProviders;
		private EventHandlerList _gridEvents;
		private bool _isRendering;
		private bool _isError;
		private bool _fullAsyncRender;
		private bool _behaviorsLoaded;
		private ITemplate _errorTemplate;
		private ITemplate _emptyRowsTemplate;
		private TemplateContainer _errorTemplateContainer;
		private TemplateContainer _emptyRowsTemplateContainer;
		private XmlDocument _xmlRoot;

		public WebDataGrid()
		{
		}

		#region Object model

		/// <summary>
		/// All fields of the grid: the declared columns and, with AutoGenerateColumns, one per
		/// field of the data.
		/// </summary>
		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override GridFieldCollection Fields
		{
			get
			{
				if (this._fields == null)
				{
					this._fields = new GridFieldCollection(this);
					if (this.IsTrackingViewState)
						((IStateManager)this._fields).TrackViewState();
				}
				return this._fields;
			}
		}

		/// <summary>
		/// The declared columns (the same collection as Fields).
		/// </summary>
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedCategory("LC_Data")]
		public GridFieldCollection Columns
		{
			get { return this.Fields; }
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public GridRecordCollection Rows
		{
			get
			{
				if (this._rows == null)
					this._rows = new GridRecordCollection(this);
				return this._rows;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override ControlDataRecordCollection Records
		{
			get { return this.Rows; }
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedCategory("LC_Behavior")]
		public WebDataGridBehaviors Behaviors
		{
			get
			{
				if (this._behaviors == null)
				{
					this._behaviors = new WebDataGridBehaviors(this);
					if (this.IsTrackingViewState)
						((IStateManager)this._behaviors).TrackViewState();
				}
				return this._behaviors;
			}
		}

		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public EditorProviderCollection EditorProviders
		{
			get
			{
				if (this._editorProviders == null)
				{
					this._editorProviders = new EditorProviderCollection();
					this._editorProviders.InitializeReferences(this, this);
				}
				return this._editorProviders;
			}
		}

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public GridBehaviorEvents BehaviorEvents
		{
			get
			{
				if (this._behaviorEvents == null)
					this._behaviorEvents = new GridBehaviorEvents(this);
				return this._behaviorEvents;
			}
		}

		/// <summary>
		/// The server event handlers, keyed by the Event...ID objects.
		/// </summary>
		protected internal EventHandlerList GridEvents
		{
			get
			{
				if (this._gridEvents == null)
					this._gridEvents = new EventHandlerList();
				return this._gridEvents;
			}
		}

		[DefaultValue(true)]
		[LocalizedCategory("LC_Behavior")]
		public bool AutoGenerateColumns
		{
			get { object o = this.ViewState["AutoGenerateColumns"]; return o == null ? true : (bool)o; }
			set { this.ViewState["AutoGenerateColumns"] = value; this.RequireDataBinding(true); }
		}

		[DefaultValue(true)]
		[LocalizedCategory("LC_Appearance")]
		public bool ShowHeader
		{
			get { object o = this.ViewState["ShowHeader"]; return o == null ? true : (bool)o; }
			set { this.ViewState["ShowHeader"] = value; }
		}

		[DefaultValue(false)]
		[LocalizedCategory("LC_Appearance")]
		public bool ShowFooter
		{
			get { object o = this.ViewState["ShowFooter"]; return o == null ? false : (bool)o; }
			set { this.ViewState["ShowFooter"] = value; }
		}

		[DefaultValue(0)]
		[LocalizedCategory("LC_Appearance")]
		public int CellSpacing
		{
			get { object o = this.ViewState["CellSpacing"]; return o == null ? 0 : (int)o; }
			set { this.ViewState["CellSpacing"] = value; }
		}

		/// <summary>
		/// Whether behaviors post back through asynchronous callbacks instead of full postbacks.
		/// </summary>
		[DefaultValue(true)]
		[LocalizedCategory("LC_Behavior")]
		public bool EnableAjax
		{
			get { object o = this.ViewState["EnableAjax"]; return o == null ? true : (bool)o; }
			set { this.ViewState["EnableAjax"] = value; }
		}

		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TemplateContainer(typeof(TemplateContainer))]
		public ITemplate ErrorTemplate
		{
			get { return this._errorTemplate; }
			set { this._errorTemplate = value; }
		}

		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TemplateContainer(typeof(TemplateContainer))]
		public ITemplate EmptyRowsTemplate
		{
			get { return this._emptyRowsTemplate; }
			set { this._emptyRowsTemplate = value; }
		}

		protected internal bool HasErrorTemplate
		{
			get { return this._errorTemplate != null; }
		}

		protected internal bool HasEmptyRowsTemplate
		{
			get { return this._emptyRowsTemplate != null; }
		}

		protected internal TemplateContainer ErrorTemplateContainer
		{
			get
			{
				if (this._errorTemplateContainer == null)
				{
					this._errorTemplateContainer = new TemplateContainer(null);
					if (this._errorTemplate != null)
						this._errorTemplate.InstantiateIn(this._errorTemplateContainer);
				}
				return this._errorTemplateContainer;
			}
		}

		protected internal TemplateContainer EmptyRowsTemplateContainer
		{
			get
			{
				if (this._emptyRowsTemplateContainer == null)
				{
					this._emptyRowsTemplateContainer = new TemplateContainer(null);
					if (this._emptyRowsTemplate != null)
						this._emptyRowsTemplate.InstantiateIn(this._emptyRowsTemplateContainer);
				}
				return this._emptyRowsTemplateContainer;
			}
		}

		/// <summary>
		/// Set when binding failed; the error template is then rendered instead of the grid.
		/// </summary>
		protected internal bool IsError
		{
			get { return this._isError; }
		}

		protected internal bool IsRendering
		{
			get { return this._isRendering; }
			set { this._isRendering = value; }
		}

		/// <summary>
		/// The grid is rendered hidden and shown by the client script only when it was made
		/// visible on the client.
		/// </summary>
		protected internal bool IsSetVisibleOnClient
		{
			get { return false; }
		}

		protected internal bool HasHeaderXml
		{
			get { return this.ShowHeader; }
		}

		protected internal bool HasFooterXml
		{
			get { return this.ShowFooter; }
		}

		#endregion // Object model

		#region Events

		[LocalizedCategory("LC_Behavior")]
		public event PageIndexChangedHandler PageIndexChanged
		{
			add { this.GridEvents.AddHandler(EventPageChangedID, value); }
			remove { this.GridEvents.RemoveHandler(EventPageChangedID, value); }
		}

		[LocalizedCategory("LC_Behavior")]
		public event ColumnSortedHandler ColumnSorted
		{
			add { this.GridEvents.AddHandler(EventColumnSortedID, value); }
			remove { this.GridEvents.RemoveHandler(EventColumnSortedID, value); }
		}

		[LocalizedCategory("LC_Behavior")]
		public event ColumnResizedEventHandler ColumnResized
		{
			add { this.GridEvents.AddHandler(EventColumnResizedID, value); }
			remove { this.GridEvents.RemoveHandler(EventColumnResizedID, value); }
		}

		[LocalizedCategory("LC_Behavior")]
		public event SelectedRowEventHandler RowSelectionChanged
		{
			add { this.GridEvents.AddHandler(EventRowSelectionChangedID, value); }
			remove { this.GridEvents.RemoveHandler(EventRowSelectionChangedID, value); }
		}

		[LocalizedCategory("LC_Behavior")]
		public event SelectedCellEventHandler CellSelectionChanged
		{
			add { this.GridEvents.AddHandler(EventCellSelectionChangedID, value); }
			remove { this.GridEvents.RemoveHandler(EventCellSelectionChangedID, value); }
		}

		[LocalizedCategory("LC_Behavior")]
		public event SelectedColumnEventHandler ColumnSelectionChanged
		{
			add { this.GridEvents.AddHandler(EventColumnSelectionChangedID, value); }
			remove { this.GridEvents.RemoveHandler(EventColumnSelectionChangedID, value); }
		}

		[LocalizedCategory("LC_Behavior")]
		public event RowAddedHandler RowAdded
		{
			add { this.GridEvents.AddHandler(EventRowAddedID, value); }
			remove { this.GridEvents.RemoveHandler(EventRowAddedID, value); }
		}

		[LocalizedCategory("LC_Behavior")]
		public event RowAddingHandler RowAdding
		{
			add { this.GridEvents.AddHandler(EventRowAddingID, value); }
			remove { this.GridEvents.RemoveHandler(EventRowAddingID, value); }
		}

		[LocalizedCategory("LC_Behavior")]
		public event RowDeletedHandler RowDeleted
		{
			add { this.GridEvents.AddHandler(EventRowDeletedID, value); }
			remove { this.GridEvents.RemoveHandler(EventRowDeletedID, value); }
		}

		[LocalizedCategory("LC_Behavior")]
		public event RowDeletingHandler RowsDeleting
		{
			add { this.GridEvents.AddHandler(EventRowDeletingID, value); }
			remove { this.GridEvents.RemoveHandler(EventRowDeletingID, value); }
		}

		[LocalizedCategory("LC_Behavior")]
		public event RowUpdatedHandler RowUpdated
		{
			add { this.GridEvents.AddHandler(EventRowUpdatedID, value); }
			remove { this.GridEvents.RemoveHandler(EventRowUpdatedID, value); }
		}

		[LocalizedCategory("LC_Behavior")]
		public event RowUpdatingHandler RowUpdating
		{
			add { this.GridEvents.AddHandler(EventRowUpdatingID, value); }
			remove { this.GridEvents.RemoveHandler(EventRowUpdatingID, value); }
		}

		[LocalizedCategory("LC_Behavior")]
		public event InitializeRowEventHandler InitializeRow
		{
			add { this.GridEvents.AddHandler(EventInitializeRowID, value); }
			remove { this.GridEvents.RemoveHandler(EventInitializeRowID, value); }
		}

		#endregion // Events

		#region Data binding

		/// <summary>
		/// Asks for the grid to bind again before it renders.
		/// </summary>
		public void RequireDataBinding(bool require)
		{
			this.RequiresDataBinding = require;
		}

		/// <summary>
		/// Drops the selected data so the next binding selects it again from the source.
		/// </summary>
		public void InvalidateDataSource()
		{
			this.ResetDataSourceObject();
			this.RequireDataBinding(true);
		}

		/// <summary>
		/// Lets the behaviors go back to their defaults (first page, no sort...).
		/// </summary>
		public void ResetToDefault()
		{
			this.BehaviorEvents.OnResetToDefault();
		}

		/// <summary>
		/// In an asynchronous postback the whole grid is sent back, not only the changed parts.
		/// </summary>
		public void RequestFullAsyncRender()
		{
			this._fullAsyncRender = true;
		}

		/// <summary>
		/// The sort and the page window the behaviors set on the data source object.
		/// </summary>
		public override DataSourceSelectArguments CreateDataSourceSelectArguments()
		{
			DataSourceObject dso = this.GetDataSourceObject();
			DataSourceSelectArguments arguments = new DataSourceSelectArguments();
			if (dso != null)
			{
				arguments.SortExpression = dso.Sort ?? string.Empty;
				arguments.StartRowIndex = dso.StartRowIndex;
				arguments.MaximumRows = dso.MaximumRows;
			}
			arguments.RetrieveTotalRowCount = true;
			return arguments;
		}

		protected override void ClearDataItems()
		{
			this.Rows.Clear();
		}

		/// <summary>
		/// Selects the data through the behaviors' settings, makes the columns when they are
		/// generated, and creates a row for each selected record.
		/// </summary>
		public override void DataBind()
		{
			base.DataBind();

			DataSourceObject dso = this.GetDataSourceObject();
			if (dso == null)
				return;

			this.EnsureBehaviorsLoaded();

			dso.Sort = string.Empty;
			dso.StartRowIndex = 0;
			dso.MaximumRows = 0;
			this.BehaviorEvents.OnDataBinding();

			DataSourceObjectView view = this.GetDataView();
			DataSourceSelectArguments arguments = this.CreateDataSourceSelectArguments();

			DataRecordCollection records;
			try
			{
				records = view.DataAdapter.Select(arguments);
				this._isError = false;
			}
			catch (Exception)
			{
				if (!this.HasErrorTemplate)
					throw;
				this._isError = true;
				return;
			}

			this.CreateFields(view.DataAdapter.Schema);
			this.ResetXml();
			this.ClearDataItems();

			if (records != null)
			{
				foreach (DataRecord dataRecord in records)
				{
					GridRecord row = (GridRecord)this.Rows.CreateRecord();
					this.Rows.Add(row);
					row.DataSourceRecord = dataRecord;
					this.OnInitializeRow(new RowEventArgs(row));
				}
			}

			this.MarkAsDataBound();
			this.BehaviorEvents.OnDataBound();
			this.OnDataBound(EventArgs.Empty);
		}

		/// <summary>
		/// Generates a column for each data field that no declared column shows, and links the
		/// bound columns to their data fields.
		/// </summary>
		protected virtual void CreateFields(DataFieldCollection schema)
		{
			if (schema == null)
				return;

			if (this.AutoGenerateColumns)
			{
				foreach (DataField dataField in schema)
				{
					bool found = false;
					foreach (ControlDataField field in this.Fields)
					{
						BoundDataField bound = field as BoundDataField;
						if (bound != null && bound.DataFieldName == dataField.Name)
						{
							found = true;
							break;
						}
					}
					if (!found)
					{
						AutoGeneratedDataField generated = new AutoGeneratedDataField(this.IsTrackingViewState);
						generated.Key = dataField.Name;
						this.Fields.Add(generated);
					}
				}
			}

			foreach (ControlDataField field in this.Fields)
			{
				BoundDataField bound = field as BoundDataField;
				if (bound == null)
					continue;
				DataField dataField = schema[bound.DataFieldName];
				bound.DataSourceField = dataField;
				if (dataField != null)
					bound.Type = dataField.Type;
			}
		}

		protected virtual void OnInitializeRow(RowEventArgs e)
		{
			InitializeRowEventHandler handler = this.GridEvents[EventInitializeRowID] as InitializeRowEventHandler;
			if (handler != null)
				handler(this, e);
		}

		#endregion // Data binding

		#region Life cycle

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			this.EnsureBehaviorsLoaded();
			// Without its data in view state the grid shows the data by binding on every request.
			if (!this.EnableDataViewState)
				this.RequireDataBinding(true);
		}

		private void EnsureBehaviorsLoaded()
		{
			if (this._behaviorsLoaded)
				return;
			this._behaviorsLoaded = true;
			this.Behaviors.LoadBehaviors();
		}

		protected override void OnUnload(EventArgs e)
		{
			foreach (GridBehavior behavior in this.Behaviors)
			{
				if (behavior.Enabled)
					((IGridBehavior)behavior).OnUnload();
			}
			base.OnUnload(e);
		}

		protected override RendererBase CreateRenderer()
		{
			return new GridRenderer();
		}

		protected override void OnPreRender(EventArgs e)
		{
			this.EnsureBehaviorsLoaded();
			base.OnPreRender(e);
		}

		protected override object SaveAdditionalViewState()
		{
			object fields = this._fields == null ? null : ((IStateManager)this._fields).SaveViewState();
			object behaviors = this._behaviors == null ? null : ((IStateManager)this._behaviors).SaveViewState();
			if (fields == null && behaviors == null)
				return null;
			return new Pair(fields, behaviors);
		}

		protected override void LoadAdditionalViewState(object savedState)
		{
			Pair state = savedState as Pair;
			if (state == null)
				return;
			if (state.First != null)
				((IStateManager)this.Fields).LoadViewState(state.First);
			if (state.Second != null)
				((IStateManager)this.Behaviors).LoadViewState(state.Second);
		}

		protected override void TrackViewState()
		{
			base.TrackViewState();
			if (this._fields != null)
				((IStateManager)this._fields).TrackViewState();
			if (this._behaviors != null)
				((IStateManager)this._behaviors).TrackViewState();
		}

		#endregion // Life cycle

		#region Layout

		/// <summary>
		/// The width of the inner data table: the grid's width less the vertical scrollbar when
		/// the grid has a height (and so scrolls).
		/// </summary>
		protected internal Unit ProjectedInnerTableWidth()
		{
			Unit width = this.WidthOfControl;
			if (width.IsEmpty || width.Type != UnitType.Pixel)
				return Unit.Empty;
			if (!this.HeightOfControl.IsEmpty)
				return Unit.Pixel(Math.Max(0, (int)width.Value - (int)this.GetScrollbarWidth().Value));
			return width;
		}

		/// <summary>
		/// The width kept for the browser's vertical scrollbar.
		/// </summary>
		protected internal Unit GetScrollbarWidth()
		{
			return Unit.Pixel(17);
		}

		#endregion // Layout

		#region XML

		/// <summary>
		/// The data of the grid as XML, the source the renderer's XSL transforms:
		/// xml/WebDataGrid with its Fields, the header and footer captions and the Records.
		/// </summary>
		protected internal IXPathNavigable XmlRoot
		{
			get
			{
				if (this._xmlRoot == null)
					this._xmlRoot = this.BuildXml();
				return this._xmlRoot;
			}
		}

		private XmlDocument BuildXml()
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("xml");
			doc.AppendChild(root);
			XmlElement gridElement = doc.CreateElement("WebDataGrid");
			root.AppendChild(gridElement);
			// The renderer's outer element takes these: the client id the script finds the grid
			// by, and the Control role class with the grid's own css class.
			gridElement.SetAttribute("ID", this.ClientID);
			gridElement.SetAttribute("class", this.RunBot.StyleBot.GetCssClassAttribute(this.CssClass, (int)WebDataGridRoles.Control));

			if (this.BehaviorEvents.BeforeGridRenderHandled)
				gridElement.AppendChild(this.LiteralNode(doc, "BeforeGrid", this.BehaviorEvents.OnBeforeGridRender));

			gridElement.AppendChild(XPathDataNavigable.ToXmlNode(doc, ((IXPathDataNavigableObject)this.Fields).Xml));

			if (this.HasHeaderXml)
				gridElement.AppendChild(this.CaptionArea(doc, "HeadingArea", "Header", true));

			XmlNode records = XPathDataNavigable.ToXmlNode(doc, ((IXPathDataNavigableObject)this.Rows).Xml);
			gridElement.AppendChild(records);

			if (this.HasFooterXml)
				gridElement.AppendChild(this.CaptionArea(doc, "FootingArea", "Footer", false));

			if (this.BehaviorEvents.ContentTrailRenderHandled)
				gridElement.AppendChild(this.LiteralNode(doc, "ContentTrail", this.BehaviorEvents.OnContentTrailRender));

			if (this.BehaviorEvents.AfterGridRenderHandled)
				gridElement.AppendChild(this.LiteralNode(doc, "AfterGrid", this.BehaviorEvents.OnAfterGridRender));

			return doc;
		}

		private XmlElement CaptionArea(XmlDocument doc, string areaName, string rowName, bool header)
		{
			XmlElement area = doc.CreateElement(areaName);
			XmlElement row = doc.CreateElement(rowName);
			area.AppendChild(row);
			IXPathDataNavigableParent fields = this.Fields;
			for (IXPathDataNavigableChild child = fields.GetFirstChild(); child != null; child = fields.GetNextSibling(child))
			{
				ControlDataField field = (ControlDataField)child;
				if (((IVisibleItem)field).Hidden)
					continue;
				FieldCaption caption = header ? field.HeaderCaption : field.FooterCaption;
				((IXPathDataNavigableChild)caption).Parent = null;
				((IXPathDataNavigableObject)caption).Reset();
				row.AppendChild(XPathDataNavigable.ToXmlNode(doc, ((IXPathDataNavigableObject)caption).Xml));
			}
			return area;
		}

		private XmlElement LiteralNode(XmlDocument doc, string type, Action<HtmlTextWriter> render)
		{
			StringBuilder sb = new StringBuilder();
			using (StringWriter sw = new StringWriter(sb, System.Globalization.CultureInfo.InvariantCulture))
			using (HtmlTextWriter writer = new HtmlTextWriter(sw))
				render(writer);
			XmlElement node = doc.CreateElement("LiteralNode");
			node.SetAttribute("literalNodeType", type);
			node.InnerText = sb.ToString();
			return node;
		}

		protected override IXPathDataNavigable GetXml()
		{
			return null;
		}

		protected override void ResetXml()
		{
			this._xmlRoot = null;
			((IXPathDataNavigableObject)this.Fields).Reset();
			((IXPathDataNavigableObject)this.Rows).Reset();
		}

		#endregion // XML
	}

	#endregion // WebDataGrid
}
