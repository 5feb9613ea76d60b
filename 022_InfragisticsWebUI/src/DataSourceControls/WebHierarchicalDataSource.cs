/*
 * Exposes several configured data views, linked by parent/child relations, to ASP.NET data-bound
 * controls both as flat views and as a hierarchy. Flat requests go through IDataSource.GetView to
 * a flat view that is created once per ID and reused, and whose insert, update and delete events
 * are raised again through this control's own events. Hierarchical requests go through
 * GetHierarchicalView to a view whose Select starts from the root data views and wraps each
 * top-level record. Records for each data view are loaded on demand from the control or object it
 * names and kept in a per-control cache that each hierarchical Select empties first. The data view
 * and relation collections are saved and restored with view state alongside the base state, while
 * the renderer and style bot add no output or styling.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Security.Permissions;
using Infragistics.Web.UI.Framework.Data;
using System.ComponentModel;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.AppStyling;
using System.ComponentModel.Design;

namespace Infragistics.Web.UI.DataSourceControls
{
	#region WebHierarchicalDataSource 

	/// <summary>
	/// WebHierarchicalDataSource performs a join operation between multiple datasources.  
	/// It will output the joined datasources in a manner suitable for the Web Hierarchical DataTree, 
	/// Web Hierarchical ListView, and Web Hierarchical Menu
	/// DataTree controls.
	/// </summary>
	[UltraLicense("WebHierarchicalDataSource")]
	[ToolboxData("<{0}:" + "WebHierarchicalDataSource" + " runat=server></{0}:" + "WebHierarchicalDataSource" + ">")]
	[LicenseProvider(typeof(UltraLicenseProvider))]
	[ParseChildren(true)]
	[Designer("Infragistics.Web.UI.Design.HierarchicalDataSourceDesigner,Pelvalio.Web.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb")]
	[AspNetHostingPermission(SecurityAction.Demand, Level = AspNetHostingPermissionLevel.Minimal)]
	public class WebHierarchicalDataSource : FlatDataBoundControl, IHierarchicalDataSource, IDataSource, IUltraLicensedComponent
	{
		#region Members

		/// <summary>
		/// View state key under which RootDataViewID is stored; changing it means values saved
		/// under the old key are no longer read back.
		/// </summary>
		private const string ROOTDATAVIEWID_KEY = "WHDS0";

		private DataRelationCollection _dataRelations = null;
		private DataViewCollection _dataViews = null;
		/// <summary>
		/// Maps a data view ID to the DataRecordCollection selected from its source; filled lazily
		/// by GetCached and emptied by ClearCache.
		/// </summary>
		private Hashtable _cachedDataRecords = null;
		/// <summary>
		/// Flat views keyed by data view ID, created on first request so each view's edit events
		/// are subscribed only once.
		/// </summary>
		private Dictionary<string, WebHierarchicalFlatDataSourceView> _flatViews = null;
		/// <summary>
		/// Hierarchical views keyed by view path, created lazily and reused on later requests.
		/// </summary>
		private Dictionary<string, WebHierarchicalDataSourceView> _hierarchicalViews = null;
		private UltraLicense license;

		/// <summary>
		/// Returns the flat view for an ID, creating it and subscribing its six edit events on
		/// first use; later calls return the same instance, so handlers are never attached twice.
		/// </summary>
		private WebHierarchicalFlatDataSourceView GetFlatView(string dataViewID)
		{
			if (this._flatViews == null)
				this._flatViews = new Dictionary<string, WebHierarchicalFlatDataSourceView>();

			if (!this._flatViews.ContainsKey(dataViewID))
			{
				WebHierarchicalFlatDataSourceView view = new WebHierarchicalFlatDataSourceView(this, dataViewID);

				view.Deleted += new EventHandler<WebHierarchicalDataSourceStatusEventArgs>(this.flatView_Deleted);
				view.Deleting += new EventHandler<WebHierarchicalDataSourceDeleteEventArgs>(this.flatView_Deleting);
				view.Inserted += new EventHandler<WebHierarchicalDataSourceStatusEventArgs>(this.flatView_Inserted);
				view.Inserting += new EventHandler<WebHierarchicalDataSourceInsertEventArgs>(this.flatView_Inserting);
				view.Updated += new EventHandler<WebHierarchicalDataSourceStatusEventArgs>(this.flatView_Updated);
				view.Updating += new EventHandler<WebHierarchicalDataSourceUpdateEventArgs>(this.flatView_Updating);


				this._flatViews.Add(dataViewID, view);
			}

			return this._flatViews[dataViewID];
		}

		/// <summary>
		/// Same lazy lookup as GetFlatView, but with no event wiring because these views only
		/// select.
		/// </summary>
		private WebHierarchicalDataSourceView GetHierarchicalView(string dataViewID)
		{
			if (this._hierarchicalViews == null)
				this._hierarchicalViews = new Dictionary<string, WebHierarchicalDataSourceView>();

			if (!this._hierarchicalViews.ContainsKey(dataViewID))
			{
				WebHierarchicalDataSourceView view = new WebHierarchicalDataSourceView(this, dataViewID);
				this._hierarchicalViews.Add(dataViewID, view);
			}

			return this._hierarchicalViews[dataViewID];
		}
		#endregion //Members

		#region Properties

		#region Not Browsable From FlatDataBoundControl

		/// <summary>
		/// Each override in this region only returns the base value; the attributes hide the member
		/// from the property grid and from IntelliSense.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override string AccessKey { get { return base.AccessKey; } } // 

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override System.Drawing.Color BackColor { get { return base.BackColor; } } // 

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override System.Drawing.Color BorderColor { get { return base.BorderColor; } } // 

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override System.Web.UI.WebControls.BorderStyle BorderStyle { get { return base.BorderStyle; } } // 

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override System.Web.UI.WebControls.Unit BorderWidth { get { return base.BorderWidth; } } // 

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override string CssClass { get { return base.CssClass; } } // 

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool Enabled { get { return base.Enabled; } } // 

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool EnableViewState { get { return base.EnableViewState; } } // 

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override System.Web.UI.WebControls.FontInfo Font { get { return base.Font; } } // 

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override System.Drawing.Color ForeColor { get { return base.ForeColor; } } // 

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override System.Web.UI.WebControls.Unit Height { get { return base.Height; } } // 

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override short TabIndex { get { return base.TabIndex; } } // 

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override string ToolTip { get { return base.ToolTip; } } // 

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool Visible { get { return base.Visible; } } // 

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override System.Web.UI.WebControls.Unit Width { get { return base.Width; } } // 

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override bool EnableTheming { get { return base.EnableTheming; } } // 

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override string SkinID { get { return base.SkinID; } } // 
		#endregion

		#region Browsable/Hidden From FlatDataBoundControl

		/// <summary>
		/// The inherited data-binding properties are passed straight to the base and only hidden;
		/// records are actually read through the sources named by each DataView.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public override string DataSourceID
		{
			get
			{
				return base.DataSourceID;
			}
			set
			{
				base.DataSourceID = value;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override string DataMember
		{
			get
			{
				return base.DataMember;
			}
			set
			{
				base.DataMember = value;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override string DataKeyFields
		{
			get
			{
				return base.DataKeyFields;
			}
			set
			{
				base.DataKeyFields = value;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override string StyleSetName
		{
			get
			{
				return base.StyleSetName;
			}
			set
			{
				base.StyleSetName = value;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		public override string StyleSetPath
		{
			get
			{
				return base.StyleSetPath;
			}
			set
			{
				base.StyleSetPath = value;
			}
		}
		#endregion //Browsable/Hidden From FlatDataBoundControl

		#region RootDataViewID

		/// <summary>
		/// Identifies one of the DataViews that are defined in this datasource control and
		/// should be used for root level of the hierarchical output.
		/// </summary>
		/// <remarks>
		/// <p class="body">If <b>RootDataViewID</b> is not explicitly defined AND
		/// is only ONE Data View is configured for the datasource control,
		/// then the dataview should be used for the root level.
		/// </p>
		/// </remarks>
		[DefaultValue("")]
		[Category("Data")]
		public string RootDataViewID
		{
			get
			{
				// Returns an empty string rather than null when nothing was stored, so callers can
				// test Length without a null check.
				string dataViewID = (string)this.ViewState[ROOTDATAVIEWID_KEY];
				if (dataViewID != null)
					return dataViewID;

				return string.Empty;
			}
			set
			{
				// Kept in view state, so once tracking has begun the value survives postbacks.
				this.ViewState[ROOTDATAVIEWID_KEY] = value;
			}
		}
		#endregion

		#region DataViews
		/// <summary>
		/// Gets a collection of DataView objects used to configure the datasource control.
		/// </summary>
		[Category("Data")]
		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public DataViewCollection DataViews
		{
			get
			{
				// Created on first access with this control as owner; the same instance is
				// returned afterwards.
				if (this._dataViews == null)
					this._dataViews = new DataViewCollection(this);

				return this._dataViews;
			}
		}
		#endregion //DataViews


		#region DataRelations
		/// <summary>
		/// Contains a collection of DataRelation objects
		/// </summary>
		[Category("Data")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Browsable(false)]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public DataRelationCollection DataRelations
		{
			get
			{
				// Created on first access with this control as owner, like DataViews.
				if (this._dataRelations == null)
					this._dataRelations = new DataRelationCollection(this);

				return this._dataRelations;
			}
		}
		#endregion

		#endregion //Properties
		#region Constructor

		/// <summary>
		/// .ctor
		/// </summary>
		public WebHierarchicalDataSource()
		{
			// Created here rather than lazily because every cache method uses it without a null
			// check.
			this._cachedDataRecords = new Hashtable();

			// If validation throws a NullReferenceException, construction still completes with
			// license left null; Dispose and the License property both handle null.
			try
			{
				license = LicenseManager.Validate(this.GetType(), this) as UltraLicense;
			}
			catch (NullReferenceException)
			{
			}
		}
		#endregion //Constructor

		#region IDataSource Members

		/// <summary>
		/// Throws when no data views exist. A non-empty name returns that flat view; an empty name
		/// falls back to RootDataViewID, which is itself empty when unset, so the flat view is then
		/// requested with the empty string.
		/// </summary>
		DataSourceView IDataSource.GetView(string viewName)
		{
			if (this.DataViews.Count == 0)
				throw new Exception("No DataViews have been added to the WebHierarchicalDataSource control.");

			if (viewName.Length > 0)
				return this.GetFlatView(viewName);
			else
				return this.GetFlatView(this.RootDataViewID);
		}

		/// <summary>
		/// Lists the IDs of all data views in collection order, whatever relations link them.
		/// </summary>
		ICollection IDataSource.GetViewNames()
		{
			ArrayList dvNames = new ArrayList();

			foreach (DataView dv in this.DataViews)
				dvNames.Add(dv.ID);

			return dvNames;
		}
		#endregion

		#region IHierarchicalDataSource Members

		/// <summary>
		/// Throws when no data views exist. A null or empty path falls back to RootDataViewID; when
		/// that is also empty, the resulting view's Select starts from every root data view instead
		/// of one.
		/// </summary>
		HierarchicalDataSourceView IHierarchicalDataSource.GetHierarchicalView(string viewPath)
		{
			if (this.DataViews.Count == 0)
				throw new Exception("No DataViews have been added to the WebHierarchicalDataSource control.");

			if (viewPath != null && viewPath.Length > 0)
				return this.GetHierarchicalView(viewPath);

			return this.GetHierarchicalView(this.RootDataViewID);
		}
		#endregion

		#region Events

		#region DataSourceChanged

		/// <summary>
		/// Each event uses its own static key to store its handlers in the inherited Events list;
		/// the handlers below read the list with the same keys.
		/// </summary>
		private static readonly object EventDataSourceChanged = new object();

		/// <summary>
		/// Occurs when an aspect of the underlying data set has changed.
		/// </summary>
		[Category("Data")]
		[Description("WebHierarchicalDataSource_DataSourceChanged")]
		public event EventHandler DataSourceChanged
		{
			add
			{
				this.Events.AddHandler(EventDataSourceChanged, value);
			}
			remove
			{
				this.Events.RemoveHandler(EventDataSourceChanged, value);
			}
		}
		#endregion

		#region Deleted

		private static readonly object EventDeleted = new object();

		/// <summary>
		/// Occurs after an operation that deletes data from a data field.
		/// </summary>
		[Category("Data")]
		[Description("WebHierarchicalDataSource_Deleted")]
		public event EventHandler<WebHierarchicalDataSourceStatusEventArgs> Deleted
		{
			add
			{
				this.Events.AddHandler(EventDeleted, value);
			}
			remove
			{
				this.Events.RemoveHandler(EventDeleted, value);
			}
		}
		#endregion

		#region Deleting

		private static readonly object EventDeleting = new object();

		/// <summary>
		/// Occurs before an operation that deletes data from a data field.
		/// </summary>
		[Category("Data")]
		[Description("WebHierarchicalDataSource_Deleting")]
		public event EventHandler<WebHierarchicalDataSourceDeleteEventArgs> Deleting
		{
			add
			{
				this.Events.AddHandler(EventDeleting, value);
			}
			remove
			{
				this.Events.RemoveHandler(EventDeleting, value);
			}
		}
		#endregion

		#region Inserted

		private static readonly object EventInserted = new object();

		/// <summary>
		/// Occurs after an operation that inserts data to a data field.
		/// </summary>
		[Category("Data")]
		[Description("WebHierarchicalDataSource_Inserted")]
		public event EventHandler<WebHierarchicalDataSourceStatusEventArgs> Inserted
		{
			add
			{
				this.Events.AddHandler(EventInserted, value);
			}
			remove
			{
				this.Events.RemoveHandler(EventInserted, value);
			}
		}
		#endregion

		#region Inserting

		private static readonly object EventInserting = new object();

		/// <summary>
		/// Occurs before an operation that inserts data to a data field.
		/// </summary>
		[Category("Data")]
		[Description("WebHierarchicalDataSource_Inserting")]
		public event EventHandler<WebHierarchicalDataSourceInsertEventArgs> Inserting
		{
			add
			{
				this.Events.AddHandler(EventInserting, value);
			}
			remove
			{
				this.Events.RemoveHandler(EventInserting, value);
			}
		}
		#endregion

		#region Updated

		private static readonly object EventUpdated = new object();

		/// <summary>
		/// Occurs after an operation that updates data in this data field.
		/// </summary>
		[Category("Data")]
		[Description("WebHierarchicalDataSource_Updated")]
		public event EventHandler<WebHierarchicalDataSourceStatusEventArgs> Updated
		{
			add
			{
				this.Events.AddHandler(EventUpdated, value);
			}
			remove
			{
				this.Events.RemoveHandler(EventUpdated, value);
			}
		}
		#endregion

		#region Updating

		private static readonly object EventUpdating = new object();

		/// <summary>
		/// Occurs before an operation that updates data in this data field.
		/// </summary>
		[Category("Data")]
		[Description("WebHierarchicalDataSource_Updating")]
		public event EventHandler<WebHierarchicalDataSourceUpdateEventArgs> Updating
		{
			add
			{
				this.Events.AddHandler(EventUpdating, value);
			}
			remove
			{
				this.Events.RemoveHandler(EventUpdating, value);
			}
		}

		#endregion

		#region FlatDataSourceView Event Handlers
		/// <summary>
		/// Raises the flat view's event again with this control as sender and the same args object,
		/// so anything a page handler sets on the args is seen by the flat view that raised it;
		/// nothing happens when no handler is registered.
		/// </summary>
		private void flatView_Updating(object sender, WebHierarchicalDataSourceUpdateEventArgs e)
		{
			EventHandler<WebHierarchicalDataSourceUpdateEventArgs> handler = (EventHandler<WebHierarchicalDataSourceUpdateEventArgs>)this.Events[EventUpdating];

			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// Same forwarding as above, for the Updated event.
		/// </summary>
		private void flatView_Updated(object sender, WebHierarchicalDataSourceStatusEventArgs e)
		{
			EventHandler<WebHierarchicalDataSourceStatusEventArgs> handler = (EventHandler<WebHierarchicalDataSourceStatusEventArgs>)this.Events[EventUpdated];

			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// Same forwarding as above, for the Inserting event.
		/// </summary>
		private void flatView_Inserting(object sender, WebHierarchicalDataSourceInsertEventArgs e)
		{
			EventHandler<WebHierarchicalDataSourceInsertEventArgs> handler = (EventHandler<WebHierarchicalDataSourceInsertEventArgs>)this.Events[EventInserting];

			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// Same forwarding as above, for the Inserted event.
		/// </summary>
		private void flatView_Inserted(object sender, WebHierarchicalDataSourceStatusEventArgs e)
		{
			EventHandler<WebHierarchicalDataSourceStatusEventArgs> handler = (EventHandler<WebHierarchicalDataSourceStatusEventArgs>)this.Events[EventInserted];

			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// Same forwarding as above, for the Deleting event.
		/// </summary>
		private void flatView_Deleting(object sender, WebHierarchicalDataSourceDeleteEventArgs e)
		{
			EventHandler<WebHierarchicalDataSourceDeleteEventArgs> handler = (EventHandler<WebHierarchicalDataSourceDeleteEventArgs>)this.Events[EventDeleting];

			if (handler != null)
				handler(this, e);
		}

		/// <summary>
		/// Same forwarding as above, for the Deleted event.
		/// </summary>
		private void flatView_Deleted(object sender, WebHierarchicalDataSourceStatusEventArgs e)
		{
			EventHandler<WebHierarchicalDataSourceStatusEventArgs> handler = (EventHandler<WebHierarchicalDataSourceStatusEventArgs>)this.Events[EventDeleted];

			if (handler != null)
				handler(this, e);
		}
		#endregion //FlatDataSourceView Event Handlers

		#endregion
		#region Base Class Overrides
		/// <summary>
		/// The run bot created here supplies a style bot whose handlers are all empty.
		/// </summary>
		protected override RunBot CreateRunBot()
		{
			return new WebHierarchicalDataSourceRunBot(this);
		}

		protected override RendererBase CreateRenderer()
		{
			return new WebHierarchicalDataSourceRenderer();
		}

		/// <summary>
		/// Disposes the license once; clearing the field makes a second Dispose skip it.
		/// </summary>
		public override void Dispose()
		{
			if (license != null)
			{
				license.Dispose();
				license = null;
			}

			base.Dispose();
		}
		#endregion

		#region IUltraLicensedComponent Members

		UltraLicense IUltraLicensedComponent.License
		{
			get { return this.license; }
		}

		#endregion

		#region Methods
		/// <summary>
		/// Searches from the page itself, so an ID inside any naming container is found; returns
		/// null when nothing matches or the match does not implement IDataSource.
		/// </summary>
		internal IDataSource GetOriginalDataSource(string id)
		{
			return FindControlRecursive(this.Page, id) as IDataSource;
		}

		/// <summary>
		/// Depth-first: the root is checked before its children and the first match in tree order
		/// wins, so with duplicate IDs in different containers the earliest one is returned. IDs
		/// are compared exactly, with case.
		/// </summary>
		internal Control FindControlRecursive(Control root, string id)
		{
			if (root.ID == id) return root;
			Control control = null;
			foreach (Control ctrl in root.Controls)
			{
				control = FindControlRecursive(ctrl, id);

				if (control != null)
					return control;
			}
			return null;
		}

		internal void ClearCache() 
		{
			this._cachedDataRecords.Clear();
		}

		internal bool IsCached(string id) 
		{
			return this._cachedDataRecords.ContainsKey(id);
		}

		/// <summary>
		/// Throws when the ID names no data view or the view has neither source. DataSourceID wins
		/// over DataSource when both are set. The source is wrapped with the view's DataMember and
		/// selected with empty arguments, so no paging, sorting or filtering applies, and the
		/// result replaces any entry already held for the ID.
		/// </summary>
		internal void AddToCache(string id)
		{
			DataView dv = this.DataViews.FindByID(id);

			if (dv == null)
				throw new Exception(String.Format("DataView {0} not found in collection", id));

			object dso;

			if (!String.IsNullOrEmpty(dv.DataSourceID))
			{
				dso = this.GetOriginalDataSource(dv.DataSourceID);
			}
			else if (dv.DataSource != null)
			{
				dso = dv.DataSource;
			}
			else
			{
				throw new Exception("DataView has no DataSourceID or DataSource set.");
			}
				
			DataSourceObject dataSource = new DataSourceObject(dso, dv.DataMember, String.Empty);
			DataSourceObjectView dov = dataSource.GetView() as DataSourceObjectView;

			DataRecordCollection records = dov.DataAdapter.Select(DataSourceSelectArguments.Empty);

			this._cachedDataRecords[dv.ID] = records;
		}

		/// <summary>
		/// Loads on first request; until ClearCache runs, later calls return the same collection.
		/// </summary>
		internal DataRecordCollection GetCached(string id)
		{
			if (!this.IsCached(id))
				this.AddToCache(id);

			return this._cachedDataRecords[id] as DataRecordCollection;
		}

		/// <summary>
		/// Starts from every data view ID and drops each one that is the child of a
		/// non-self-referencing relation. Example: views A, B, C with relations A→B and B→B give
		/// [A, C], while A and C alone give [A, C] too; B→B by itself would leave B a root.
		/// </summary>
		public List<string> GetRootDataViewIDs()
		{
			List<string> list = new List<string>(this.DataViews.Count);

			foreach (DataView dv in this.DataViews)
				list.Add(dv.ID);

			foreach (DataRelation dr in this.DataRelations)
			{
				if (!dr.IsSelfReferencing)
					list.Remove(dr.ChildDataViewID);
			}

			return list;
		}

		/// <summary>
		/// Returns the DataView objects whose IDs GetRootDataViewIDs reports, in DataViews
		/// collection order.
		/// </summary>
		public List<DataView> GetRootDataViews()
		{
			List<string> dvIDs = this.GetRootDataViewIDs();
			List<DataView> list = new List<DataView>(dvIDs.Count);

			foreach (DataView dv in this.DataViews)
			{
				if (dvIDs.Contains(dv.ID))
					list.Add(dv);
			}

			return list;
		}

		/// <summary>
		/// Collects the child ID of every relation whose parent matches, including a
		/// self-referencing one, which yields the parent's own ID. Throws when a relation names a
		/// child missing from DataViews. Example: A→B, A→C and B→B with parent A give [B, C].
		/// </summary>
		public List<string> GetChildDataViewIDs(string parentDataViewID)
		{
			List<string> ids = new List<string>(this.DataViews.Count);

			foreach (DataRelation rel in this.DataRelations)
			{
				if (rel.ParentDataViewID == parentDataViewID)
				{
					if (this.DataViews.FindByID(rel.ChildDataViewID) != null)
						ids.Add(rel.ChildDataViewID);
					else
						throw new Exception(string.Format("{0} contains invalid DataRelation, DataView {1} does not exists", this.ID, rel.ChildDataViewID));
				}
			}

			return ids;
		}

		/// <summary>
		/// Removes the relation from parentDataViewID to targetDataViewID, then the target view
		/// together with the views and relations below it. Returns at once when the target is not
		/// found. Passing the same ID for both removes only the self relation and keeps the view.
		/// </summary>
		public void RemoveDataViewSubTree(string targetDataViewID, string parentDataViewID)
		{
			DataView dv = this._dataViews.FindByID(targetDataViewID);

			if (dv == null)
				return;

			DataRelation rel;
			// if parent is not the target
			int i;
			// Relations are copied first because recursive calls remove entries from
			// _dataRelations while this loop walks them.
			List<DataRelation> relSnapshot = new List<DataRelation>();
			foreach (DataRelation r in _dataRelations)
				relSnapshot.Add(r);
			for (i = 0; i < relSnapshot.Count; i++)
			{
				rel = relSnapshot[i];
				// and the rel parent ID is equal to the target
                if (rel.ParentDataViewID == targetDataViewID && rel.ParentDataViewID != parentDataViewID)
                {
                    // Example: with A→B, B→C and B→B, removing B under A recurses into C (dropping
                    // B→C and view C) and into B with itself as parent (dropping B→B but keeping
                    // B); then A→B and view B are removed here.
                    RemoveDataViewSubTree(rel.ChildDataViewID, rel.ParentDataViewID);
                }
			}

			DataRelation relToRemove = _dataRelations.Find(parentDataViewID, targetDataViewID);
			if (relToRemove != null)
                _dataRelations.Remove(relToRemove);

			// A self-referencing call keeps the view, since the call above it removes that view
			// itself.
			if(targetDataViewID != parentDataViewID)
				this._dataViews.Remove(dv);
		}
		#endregion


		#region Overriden virtual methods
		protected override object SaveViewState()
		{
			// State is a three-entry list in fixed order: base, data views, relations;
			// LoadViewState reads the same positions, so both must change together.
			ArrayList states = new ArrayList() { base.SaveViewState(), 
                                                 ((IStateManager)this.DataViews).SaveViewState(),
                                                 ((IStateManager)this.DataRelations).SaveViewState() 
                                               };
			return states;
		}

		protected override void LoadViewState(object savedState)
		{
			ArrayList states = savedState as ArrayList;

			// A saved state that is not a three-entry list is ignored and current values stay; the
			// run bot step below runs either way.
			if (states != null && states.Count == 3)
			{
				base.LoadViewState(states[0]);
				((IStateManager)this.DataViews).LoadViewState(states[1]);
                ((IStateManager)this.DataRelations).LoadViewState(states[2]);
			}

			// handle loading the settings for the properties that are part of the settings object model
			this.RunBot.HandleLoadViewState();
		}

		protected override void TrackViewState()
		{
			// Tracking starts on both collections after the base, so changes made from here on are
			// written into the saved state.
			base.TrackViewState();

            ((IStateManager)this.DataViews).TrackViewState();
            ((IStateManager)this.DataRelations).TrackViewState();
		}
		#endregion
	}
	#endregion

	#region Renderer

	/// <summary>
	/// Adds nothing to RendererBase.
	/// </summary>
	internal class WebHierarchicalDataSourceRenderer : RendererBase
	{
		public WebHierarchicalDataSourceRenderer()
		{
		}
	}
	#endregion

	#region RunBot
	/// <summary>
	/// Runbot for the WebHierarchicalDataSource.
	/// </summary>
	public class WebHierarchicalDataSourceRunBot : RunBot
	{
		/// <summary>
		/// Holds the owning control when it is a WebHierarchicalDataSource; the as cast leaves it
		/// null otherwise.
		/// </summary>
		private WebHierarchicalDataSource _dataSource = null;

		#region Constructor

		/// <summary>
		/// .ctor
		/// </summary>
		/// <param name="iControlMain"></param>
		public WebHierarchicalDataSourceRunBot(IControlMain iControlMain)
			: base(iControlMain)
		{
			_dataSource = iControlMain as WebHierarchicalDataSource;
		}

		#endregion

		#region Overrides

		#region InitializeStyles
		/// <summary>
		/// Initializes the defaults for all styles of the control.
		/// </summary>
		public override void InitializeStyles()
		{
			// NO OP
		}
		#endregion
		#region RegisterJavascriptDescriptors

		/// <summary>
		/// Called to let the runbot register script descriptors for the control.
		/// </summary>
		public override void RegisterScriptDescriptors()
		{

		}
		#endregion //RegisterJavascriptDescriptors

		protected override Infragistics.Web.UI.Framework.AppStyling.StyleBot CreateStyleBot()
		{
			// The style bot returned here overrides every handler with an empty body.
			return new WebHierarchicalDataSourceStyleBot(this.Control, this);
		}
		#endregion //Overrides
	}
	#endregion

	#region StyleBot
	/// <summary>
	/// Each override is empty, so this style bot emits no styles or markup for the control.
	/// </summary>
	internal class WebHierarchicalDataSourceStyleBot : StyleBot
	{
		public WebHierarchicalDataSourceStyleBot(System.Web.UI.Control control, IProvideAppStyling iProvideAppStyling)
			: base(control, iProvideAppStyling)
		{
		}
		public override void HandleInitializeStyles()
		{
			// NO OP
		}

		public override void HandleOnInit(System.Web.UI.WebControls.WebControl control)
		{
			// NO OP
		}

		public override void HandlePreRender()
		{
			// NO OP
		}

		public override void HandleRender(System.Web.UI.HtmlTextWriter htmlWriter)
		{
			// NO OP
		}
	}
	#endregion

	#region WebHierarchicalDataSourceView
	/// <summary>
	/// WebHierarchicalDataSourceView.
	/// </summary>
	public class WebHierarchicalDataSourceView :  HierarchicalDataSourceView
	{
		/// <summary>
		/// Empty means Select starts from all root data views; otherwise it names the one view to
		/// start from.
		/// </summary>
		private string _viewPath;
		private WebHierarchicalDataSource _ownerDataSource;

		/// <summary>
		/// .ctor
		/// </summary>
		public WebHierarchicalDataSourceView(WebHierarchicalDataSource ownerDataSource, string viewPath)
		{
			this._viewPath = viewPath;
			this._ownerDataSource = ownerDataSource;
		}

		/// <summary>
		/// Returns the hierarchy data for the selected view
		/// </summary>
		/// <returns></returns>
		public override IHierarchicalEnumerable Select()
		{
			// Clears the owner's cache first, so each Select reselects records from the sources
			// instead of reusing an earlier call's results.
			_ownerDataSource.ClearCache(); 

			List<string> list;

			// A non-empty path picks that single view and throws when it is missing; otherwise the
			// root views from GetRootDataViewIDs are used.
			if (!string.IsNullOrEmpty(_viewPath))
			{
				// just one view path
				DataView dv = _ownerDataSource.DataViews.FindByID(_viewPath);

				if(dv == null)
					throw new Exception(string.Format("DataView {0} cannot be found in the DataViews collection of this datasource control.", this._viewPath));

				list = new List<string>(1);
				list.Add(dv.ID);
			}
			else
			{
				//Identify top level dvs
				list = this._ownerDataSource.GetRootDataViewIDs();
			}

			WebHierarchicalEnumerable wh = new WebHierarchicalEnumerable();

			foreach (string dv in list)
			{
				DataRecordCollection records = _ownerDataSource.GetCached(dv);

				// Only a self-referencing relation among those whose parent is this view changes
				// which records count as top level.
				List<DataRelation> rels = this._ownerDataSource.DataRelations.FindByParentDataViewID(dv);
				DataRelation selfReferencingRelation = rels.Find(
						delegate(DataRelation dr)
						{
							return dr.IsSelfReferencing;
						});

				if (selfReferencingRelation != null)
				{
					// These columns hold each record's link to its parent record within the same
					// view.
					string[] childColumns = selfReferencingRelation.ChildColumns;

					foreach (DataRecord dr in records)
					{

					}

					// Only records whose child columns are all null or DBNull become top-level
					// items. Example: with child column ParentId, a record with ParentId 5 is
					// skipped and one with DBNull is added.
					foreach (DataRecord dr in records)
					{
						if (this.IsRootRecord(dr, childColumns))
							wh.Add(new WebHierarchyData(dr, dv, this._ownerDataSource));
					}
				}
				else
				{
					foreach (DataRecord dr in records)
					{

					}

					// Without a self-referencing relation, every record of the view becomes a
					// top-level item.
					foreach (DataRecord dr in records)
						wh.Add(new WebHierarchyData(dr, dv, this._ownerDataSource));
				}
			}

			return wh;
		}

		/// <summary>
		/// Returns false at the first child column holding a value; an empty column array gives
		/// true, making every record top level.
		/// </summary>
		private bool IsRootRecord(DataRecord dr, string[] childColumns)
		{
			foreach (string col in childColumns)
			{
				object value = dr.GetValue(col);
				if (value != null && value != DBNull.Value)
					return false;
			}

			return true;
		}
	}
	#endregion WebHierarchicalDataSourceView

	#region WebHierarchicalEnumerable
	/// <summary>
	/// WebHierarchialEnumerable.
	/// </summary>
	public class WebHierarchicalEnumerable : ArrayList, IHierarchicalEnumerable
	{
		/// <summary>
		/// .ctor
		/// </summary>
		public WebHierarchicalEnumerable()
			: base()
		{
		}

		/// <summary>
		/// Gets the hierachy data for a hierarchical data object.
		/// </summary>
		/// <param name="enumeratedItem"></param>
		/// <returns></returns>
		public IHierarchyData GetHierarchyData(object enumeratedItem)
		{
			// Returns null for items that do not implement IHierarchyData.
			return enumeratedItem as IHierarchyData;
		}
	}
	#endregion WebHierarchicalEnumerable 
}
