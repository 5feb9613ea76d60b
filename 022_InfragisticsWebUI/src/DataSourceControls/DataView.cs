using System;
using System.ComponentModel;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.DataSourceControls
{
	#region DataView

	/// <summary>
	/// One data source joined by the WebHierarchicalDataSource, named by its ID.
	/// </summary>
	[ToolboxItem(false)]
	public class DataView : ObjectBase, ICollectionObject
	{
		private const string ID_KEY = "DV0";
		private const string DATASOURCEID_KEY = "DV1";
		private const string DATAMEMBER_KEY = "DV2";

		private DataViewCollection _ownerCollection;
		private object _dataSource;

		public DataView()
		{
		}

		public DataView(string id, string dataSourceID) : this()
		{
			ID = id;
			DataSourceID = dataSourceID;
		}

		/// <summary>
		/// The name the relations and the hierarchical views refer to this view by.
		/// </summary>
		public string ID
		{
			get { return GetValue(ID_KEY, string.Empty); }
			set { SetValue(ID_KEY, value); }
		}

		/// <summary>
		/// The ID of the data source control on the page that supplies the data.
		/// </summary>
		[DefaultValue("")]
		public string DataSourceID
		{
			get { return GetValue(DATASOURCEID_KEY, string.Empty); }
			set { SetValue(DATASOURCEID_KEY, value); }
		}

		/// <summary>
		/// The data object, used when no DataSourceID is set. It is not kept in view state.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public object DataSource
		{
			get { return this._dataSource; }
			set { this._dataSource = value; }
		}

		/// <summary>
		/// The table or view of the data source to use.
		/// </summary>
		[DefaultValue("")]
		public string DataMember
		{
			get { return GetValue(DATAMEMBER_KEY, string.Empty); }
			set { SetValue(DATAMEMBER_KEY, value); }
		}

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public DataViewCollection OwnerCollection
		{
			get { return this._ownerCollection; }
		}

		string ICollectionObject.GetObjectType()
		{
			return "DataView";
		}

		void ICollectionObject.OnRemovedFromCollection(ObjectCollection owner)
		{
			this._ownerCollection = null;
		}

		void ICollectionObject.OnAddedToCollection(ObjectCollection owner)
		{
			this._ownerCollection = owner as DataViewCollection;
		}

		void ICollectionObject.SetDirty()
		{
			foreach (string key in ViewState.Keys)
				ViewState.SetItemDirty(key, true);
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		public int Index
		{
			get { return this._ownerCollection == null ? -1 : this._ownerCollection.IndexOf(this); }
		}
	}

	#endregion // DataView

	#region DataViewCollection

	public class DataViewCollection : ObjectCollection
	{
		public DataViewCollection(WebHierarchicalDataSource owner)
		{
			this.InitializeReferences(owner, owner);
		}

		public DataView this[int index]
		{
			get { return (DataView)this.GetItem(index); }
		}

		public int Add(DataView dataView)
		{
			return this.InternalAdd(dataView);
		}

		public void Remove(DataView dataView)
		{
			this.InternalRemove(dataView);
		}

		/// <summary>
		/// The view with the ID, or null.
		/// </summary>
		public DataView FindByID(string id)
		{
			foreach (DataView dataView in this)
			{
				if (dataView.ID == id)
					return dataView;
			}
			return null;
		}

		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			return new DataView();
		}
	}

	#endregion // DataViewCollection

	#region DataRelationCollection

	public class DataRelationCollection : ObjectCollection
	{
		public DataRelationCollection(WebHierarchicalDataSource owner)
		{
			this.InitializeReferences(owner, owner);
		}

		public DataRelation this[int index]
		{
			get { return (DataRelation)this.GetItem(index); }
		}

		public int Add(DataRelation relation)
		{
			return this.InternalAdd(relation);
		}

		public void Remove(DataRelation relation)
		{
			this.InternalRemove(relation);
		}

		/// <summary>
		/// The relation between the two views, or null.
		/// </summary>
		public DataRelation Find(string parentDataViewID, string childDataViewID)
		{
			foreach (DataRelation relation in this)
			{
				if (relation.ParentDataViewID == parentDataViewID && relation.ChildDataViewID == childDataViewID)
					return relation;
			}
			return null;
		}

		/// <summary>
		/// The relations whose parent is the view, in collection order.
		/// </summary>
		public System.Collections.Generic.List<DataRelation> FindByParentDataViewID(string parentDataViewID)
		{
			System.Collections.Generic.List<DataRelation> list = new System.Collections.Generic.List<DataRelation>();
			foreach (DataRelation relation in this)
			{
				if (relation.ParentDataViewID == parentDataViewID)
					list.Add(relation);
			}
			return list;
		}

		protected internal override ICollectionObject CreateCollectionObject(string objectType)
		{
			return new DataRelation();
		}
	}

	#endregion // DataRelationCollection

	#region Event args

	/// <summary>
	/// After an insert, update or delete: the exception it raised, if any, and whether a handler
	/// dealt with it.
	/// </summary>
	public class WebHierarchicalDataSourceStatusEventArgs : EventArgs
	{
		private Exception _exception;
		private bool _exceptionHandled;

		public WebHierarchicalDataSourceStatusEventArgs()
		{
		}

		public WebHierarchicalDataSourceStatusEventArgs(Exception exception)
		{
			this._exception = exception;
		}

		public Exception Exception
		{
			get { return this._exception; }
		}

		public bool ExceptionHandled
		{
			get { return this._exceptionHandled; }
			set { this._exceptionHandled = value; }
		}
	}

	/// <summary>
	/// Before an insert, update or delete: the view and its data source; Cancel stops it.
	/// </summary>
	public abstract class WebHierarchicalDataSourceCommandEventArgs : CancelEventArgs
	{
		private DataView _dataView;
		private IDataSource _dataSource;

		protected WebHierarchicalDataSourceCommandEventArgs(DataView dataView, IDataSource dataSource)
		{
			this._dataView = dataView;
			this._dataSource = dataSource;
		}

		public DataView DataView
		{
			get { return this._dataView; }
		}

		public IDataSource DataSource
		{
			get { return this._dataSource; }
		}
	}

	public class WebHierarchicalDataSourceDeleteEventArgs : WebHierarchicalDataSourceCommandEventArgs
	{
		public WebHierarchicalDataSourceDeleteEventArgs(DataView dataView, IDataSource dataSource) : base(dataView, dataSource)
		{
		}
	}

	public class WebHierarchicalDataSourceInsertEventArgs : WebHierarchicalDataSourceCommandEventArgs
	{
		public WebHierarchicalDataSourceInsertEventArgs(DataView dataView, IDataSource dataSource) : base(dataView, dataSource)
		{
		}
	}

	public class WebHierarchicalDataSourceUpdateEventArgs : WebHierarchicalDataSourceCommandEventArgs
	{
		public WebHierarchicalDataSourceUpdateEventArgs(DataView dataView, IDataSource dataSource) : base(dataView, dataSource)
		{
		}
	}

	#endregion // Event args
}
