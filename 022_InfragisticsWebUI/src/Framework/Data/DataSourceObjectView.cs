/*
 * Wraps any bindable object in a DataSourceView by choosing a DataSourceAdapter that matches the
 * object's runtime type, then routes select, update, delete and insert to that adapter. Analyze
 * picks the adapter once when the view is built. FillSelectArguments copies paging and sort
 * settings from the owning DataSourceObject into the select arguments, and ExecuteSelect passes
 * those arguments on. View state is saved as a two-slot list: the view's own StateBag, which
 * records the adapter's assembly-qualified type name, and the adapter's own state. On load the
 * adapter is recreated from that name through Activator.CreateInstance, so adapter types need a
 * public parameterless constructor.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Reflection;

namespace Infragistics.Web.UI.Framework.Data
{
	public class DataSourceObjectView : DataSourceView, IStateManager
	{
		DataSourceObject owner;
		/// <summary>
		/// Null until Analyze runs or LoadViewState rebuilds it; while null, ExecuteSelect returns
		/// null and the parameter getters return null.
		/// </summary>
		DataSourceAdapter _adapter = null;

		// this belongs in datasourceadapter, downcast as in the case of this.DataAdapter==null this is a design time object anyway.
		const string _adapterProp = "DSOVAdapter";

		bool _isTrackingViewState = false;
		string _dataKeyFields = String.Empty;

		/// <summary>
		/// Holds the adapter's type name under the DSOVAdapter key; it starts tracking together
		/// with the view.
		/// </summary>
		StateBag _viewState = new StateBag();

		#region Constructor
		public DataSourceObjectView() : base(null, String.Empty)
		{

		}
		public DataSourceObjectView(DataSourceObject owner, string viewName, string dataKeyFields, bool analyze, bool trackViewState)
			: base(owner, viewName)
		{
			// Tracking starts before the adapter is assigned, so the type name that the
			// DataAdapter setter writes into the StateBag is recorded as a tracked change and gets
			// saved.
			if (trackViewState)
				((IStateManager)this).TrackViewState();

			this.owner = owner;
			this._dataKeyFields = dataKeyFields;
			if (analyze)
			{
				// Without analyze the adapter stays null until LoadViewState restores it.
				this.DataAdapter = Analyze(owner.DataSource);
				if (trackViewState)
					((IStateManager)this.DataAdapter).TrackViewState();
			}
		}
		#endregion

		#region Public members
		/// <summary>
		/// Gets the DataSourceObject that this view belongs to.
		/// </summary>
		public DataSourceObject OwnerDataSource
		{
			get
			{
				return this.owner;
			}
		}
		/// <summary>
		/// Returns the underlying data source adapter.
		/// </summary>
		public DataSourceAdapter DataAdapter
		{
			get
			{
				return this._adapter;
			}
			// Keeps the StateBag in step with the adapter, because LoadViewState rebuilds the
			// adapter from the stored type name; removing the entry on null stops a stale type
			// from being recreated.
			set
			{
				if (value == null)
					this._viewState.Remove(_adapterProp);
				else
					this._viewState[_adapterProp] = value.GetType().AssemblyQualifiedName;

				this._adapter = value;
			}
		}
		/// <summary>
		/// Returns true if paging is supported by the underlying data source.
		/// </summary>
		public override bool CanPage
		{
			get
			{
				return true;
			}
		}
		/// <summary>
		/// Returns true if sorting is supported by the underlying data source.
		/// </summary>
		public override bool CanSort
		{
			get
			{
				return true;
			}
		}
		/// <summary>
		/// Returns true if update operation is supported by the underlying data source.
		/// </summary>
		public override bool CanUpdate
		{
			get
			{
				return true;
			}
		}
		/// <summary>
		/// Returns true if delete operation is supported by the underlying data source.
		/// </summary>
		public override bool CanDelete
		{
			get
			{
				return true;
			}
		}
		/// <summary>
		/// Returns true if insert operation is supported by the underlying data source.
		/// </summary>
		public override bool CanInsert
		{
			get
			{
				return true;
			}
		}
		public ParameterCollection UpdateParameters
		{
			get
			{
				if (this.DataAdapter != null)
					return this.DataAdapter.UpdateParameters;
				else
					return null;
			}
		}
		public ParameterCollection DeleteParameters
		{
			get
			{
				if (this.DataAdapter != null)
					return this.DataAdapter.DeleteParameters;
				else
					return null;
			}
		}
		public ParameterCollection InsertParameters
		{
			get
			{
				if (this.DataAdapter != null)
					return this.DataAdapter.InsertParameters;
				else
					return null;
			}
		}
		public override bool CanRetrieveTotalRowCount
		{
			get
			{
				return true;
			}
		}
		/// <summary>
		/// List of data key values to retrieve
		/// </summary>
		public string DataKeyFields
		{
			get
			{
				return this._dataKeyFields;
			}
			set
			{
				this._dataKeyFields = value;
			}
		}


		#endregion 

		#region Analyze
		/// <summary>
		/// Order of the tests matters. Data source controls are matched first by concrete type. For
		/// other objects the specific interfaces come before the general ones, because a
		/// List&lt;T&gt; is also an IList, ICollection and IEnumerable. For example, a
		/// List&lt;string&gt; has no IBindingList and lands on GenericCollectionDataSourceAdapter,
		/// while a BindingList&lt;T&gt; is caught earlier by IBindingList.
		/// </summary>
		protected virtual DataSourceAdapter Analyze(object dataSource)
		{
            if (dataSource is IDataSource)
            {
                if (dataSource is ObjectDataSource)
                    return new ObjectDataSourceAdapter(this, dataSource);

                if (dataSource is SqlDataSource)
                    return new SqlDataSourceAdapter(this, dataSource);

                // XmlDataSource is rejected; every other IDataSource gets the general control
                // adapter.
                if (dataSource is XmlDataSource)
                {
                    throw new NotSupportedException("Data source of type " + dataSource.GetType().Name + " is not supported.");
                }
                else
                    return new DataSourceControlAdapter(this, dataSource);
            }
            else
            {
                if (dataSource is DataSet)
                {
                    DataSet ds = (DataSet)dataSource;
                    // A DataSet is narrowed to the table named like this view and falls back to
                    // the first table; a view named Orders picks Tables["Orders"] when that table
                    // exists.
                    dataSource = ds.Tables[this.Name];

                    if (dataSource == null)
                        dataSource = ds.Tables[0];
                }

                // A DataTable is reduced to its DefaultView, so DataSet and DataTable inputs both
                // end in the DataView adapter.
                if (dataSource is DataTable)
                    dataSource = ((DataTable)dataSource).DefaultView;

                if (dataSource is DataView)
                    return new DataViewDataSourceAdapter(this, dataSource);
                else if (dataSource is IBindingList)
                    return new BindingListDataSourceAdapter(this, dataSource);
                else if (this.IsGenericCollection(dataSource))
                    return new GenericCollectionDataSourceAdapter(this, dataSource);
                else if (dataSource is IList)
                    return new ListDataSourceAdapter(this, dataSource);
                else if (dataSource is ICollection)
                    return new CollectionDataSourceAdapter(this, dataSource);
                else if (dataSource is IEnumerable)
                    return new EnumerableDataSourceAdapter(this, dataSource);
                else
                    throw new NotSupportedException("Data source of type " + dataSource.GetType().Name + " is not supported.");
            }
		}
		
		/// <summary>
		/// True when the type implements ICollection&lt;T&gt; for any T; the generic definition is
		/// compared because ICollection&lt;int&gt; and ICollection&lt;string&gt; are distinct
		/// closed types.
		/// </summary>
		private bool IsGenericCollection(object obj) 
		{
		  foreach (Type intType in obj.GetType().GetInterfaces())
		  {
			if (intType.IsGenericType 
			  && intType.GetGenericTypeDefinition() 
				== typeof(ICollection<>)) 
			{
			  return true;
			}
		  }
		  return false;
		}

		#endregion

		#region Select
		protected override IEnumerable ExecuteSelect(DataSourceSelectArguments arguments)
		{
			if (this.DataAdapter == null)
				return null;

			return this.DataAdapter.Select(arguments);
		}
		#endregion Select

		#region Update
		/// <summary>
		/// The standard DataSourceView overload forwards with no data item.
		/// </summary>
		public override void Update(IDictionary keys, IDictionary values, IDictionary oldValues, DataSourceViewOperationCallback callback)
		{
			this.Update(null, keys, values, oldValues, callback);
		}
		public virtual void Update(object dataItem, IDictionary keys, IDictionary values, IDictionary oldValues, DataSourceViewOperationCallback callback)
		{
			this.DataAdapter.Update( dataItem, keys, values, oldValues, callback );
		}
		#endregion Update

		#region Delete
		public override void Delete(IDictionary keys, IDictionary oldValues, DataSourceViewOperationCallback callback)
		{
			this.DataAdapter.Delete(keys, oldValues, callback);
		}
		#endregion Delete

		#region Insert
		public override void Insert(IDictionary values, DataSourceViewOperationCallback callback)
		{
			this.DataAdapter.Insert(values, callback);
		}
		#endregion Insert

		#region SelectArguments

		/// <summary>
		/// Copies settings from the owner only when this view reports support for them; all the Can
		/// properties here return true.
		/// </summary>
		public virtual void FillSelectArguments(DataSourceSelectArguments selectArguments)
		{
			if (this.CanRetrieveTotalRowCount)
				selectArguments.RetrieveTotalRowCount = true;

			// Paging is applied only for StartRowIndex 0 or more and a positive MaximumRows; for
			// example, 20 and 10 request rows 20 to 29, while MaximumRows 0 leaves paging off.
			if (this.CanPage && this.OwnerDataSource.StartRowIndex >= 0 && this.OwnerDataSource.MaximumRows > 0)
			{
				selectArguments.MaximumRows = this.OwnerDataSource.MaximumRows;
				selectArguments.StartRowIndex = this.OwnerDataSource.StartRowIndex;
			}

			// An empty Sort string leaves any existing sort expression in the arguments untouched.
			if (this.CanSort && this.OwnerDataSource.Sort.Length > 0)
				selectArguments.SortExpression = this.OwnerDataSource.Sort;
		}
		#endregion

		#region IStateManager members

		bool IStateManager.IsTrackingViewState
		{
			get
			{
				return this._isTrackingViewState;
			}
		}

		/// <summary>
		/// Expects the two-slot ArrayList written by SaveViewState. The StateBag is loaded first
		/// because it holds the type name needed to rebuild the adapter.
		/// </summary>
		void IStateManager.LoadViewState(object state)
		{
			ArrayList pair = (ArrayList)state;
			((IStateManager)this._viewState).LoadViewState(pair[0]);

			if (this._viewState[_adapterProp] != null)
			{
				// The rebuilt adapter gets its owner view first, then starts tracking if the view
				// already tracks, and only then loads its own state from the second slot.
				this.DataAdapter = Activator.CreateInstance(Type.GetType((string)this._viewState[_adapterProp])) as DataSourceAdapter;
				this.DataAdapter.OwnerView = this;
				if (this._isTrackingViewState)
					((IStateManager)this.DataAdapter).TrackViewState();
				((IStateManager)this.DataAdapter).LoadViewState(pair[1]);
			}
		}

		/// <summary>
		/// Slot order must match LoadViewState: the StateBag comes first and the adapter state
		/// second, with null when there is no adapter.
		/// </summary>
		object IStateManager.SaveViewState()
		{
			ArrayList pair = new ArrayList();
			pair.Add(((IStateManager)this._viewState).SaveViewState());
			pair.Add((this.DataAdapter == null) ? null : ((IStateManager)this.DataAdapter).SaveViewState());
			return pair;
		}

		/// <summary>
		/// Passes tracking on to the StateBag and any current adapter; an adapter assigned later
		/// gets tracking from the constructor or from LoadViewState.
		/// </summary>
		void IStateManager.TrackViewState()
		{
			this._isTrackingViewState = true;
			((IStateManager)this._viewState).TrackViewState();
			if (this.DataAdapter != null)
				((IStateManager)this.DataAdapter).TrackViewState();
		}
		#endregion IStateManager members
	}
}
