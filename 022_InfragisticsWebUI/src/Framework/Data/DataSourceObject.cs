/*
 * Wraps any data source object as an ASP.NET IDataSource that exposes a single view, named after
 * the data member. Assigning DataSource stores the object through SetDataSource, builds a
 * DataSourceObjectView through the overridable CreateDataSourceObjectView factory, and raises
 * DataSourceChanged. DataMember and DataKeyFields use the values given to the constructor and fall
 * back to the owning control's values. View state is a two-entry list, holding the base state and
 * then the view's state. Loading it rebuilds the view without analysis and raises the change event
 * again.
 */
using System;
using System.Collections;
using System.Web.UI;

namespace Infragistics.Web.UI.Framework.Data
{
	public class DataSourceObject : ObjectBase, IDataSource
	{
		/// <summary>
		/// Number of entries that SaveViewState writes and that LoadViewState requires: the base
		/// state, then the view's state.
		/// </summary>
		const int _stateSize = 2;
		protected DataSourceObjectView dataSourceObjectView;
		IDataBoundControl owner;
		object _dataSource;
		/// <summary>
		/// An empty string means no explicit value, so DataMember asks Owner instead.
		/// </summary>
		string _dataMember = String.Empty;
		string _dataKeyFields = String.Empty;
		string _rowFilter = String.Empty;
		string _sort = String.Empty;
		int _startRowIndex;
		int _maximumRows;
		ArrayList _viewNames;

		public DataSourceObject()
		{}

		/// <summary>
		/// Sets owner before assigning DataSource, so the view built by the setter can already see
		/// the owner's DataMember and DataKeyFields.
		/// </summary>
		public DataSourceObject(
                    FlatDataBoundControl owner,
					object dataSource)
		{
			this.owner = owner;
			DataSource = dataSource;
		}

		/// <summary>
		/// Stores the explicit member and keys before DataSource is assigned, because the setter
		/// reads them to build the view.
		/// </summary>
		public DataSourceObject(
					object dataSource,
					string dataMember,
					string dataKeyFields)
		{
			_dataMember = dataMember;
			_dataKeyFields = dataKeyFields;
			DataSource = dataSource;
		}

		public IDataBoundControl Owner 
		{ 
			get 
			{	
				return owner;
			} 
		}
		
		/// <summary>
		/// Resolution order is explicit value, then Owner.DataMember, then empty. For example, with
		/// no explicit member and an owner whose member is "Orders", the result is "Orders".
		/// </summary>
		public string DataMember 
		{
			get
			{
				if (_dataMember.Length > 0 )
					return _dataMember;

				if ( Owner != null )
					return Owner.DataMember;

				return String.Empty;
			}
		}

		public string DataKeyFields
		{
			get
			{
				if (_dataKeyFields.Length > 0 )
					return _dataKeyFields;

				if ( Owner != null)
					return Owner.DataKeyFields;

				return String.Empty;
			}
		}

		public virtual object DataSource 
		{
			get 
			{ 
				return _dataSource; 
			}
			set
			{
				SetDataSource(value);

				if (null == value) 
					dataSourceObjectView = null;
				else 
				{
					// Passes analyze as true for a live source. LoadViewState passes false and
					// restores the view from saved state instead.
					dataSourceObjectView = CreateDataSourceObjectView( this, DataMember, DataKeyFields, true) ;
				}

				// Raised only after the view has been replaced, so handlers calling GetView see
				// the new view, or null.
				OnDataSourceChanged();
			}
		}

		protected virtual DataSourceObjectView CreateDataSourceObjectView( DataSourceObject owner, string viewName, string dataKeyFields, bool analyze )
		{
			return new DataSourceObjectView(owner, viewName, dataKeyFields, analyze, true );
		}

		protected virtual void SetDataSource(object dataSource )
		{
			this._dataSource = dataSource;
		}
		
		public virtual string RowFilter
		{
			get { return _rowFilter; }
			set{ _rowFilter = value; }
		}

		public virtual string Sort
		{
			get { return _sort; }
			set { _sort = value;  }
		}
		public int StartRowIndex
		{
			get { return _startRowIndex; }
			set{ _startRowIndex = value; }
		}
		public int MaximumRows
		{
			get { return _maximumRows; }
			set{ _maximumRows = value; }
		}
		public event EventHandler DataSourceChanged
		{
			add
			{ 
				// Locking on the instance serializes concurrent add and remove of handlers.
				lock (this)
				{
					handlerDataSourceChanged += value;
				}
			}

			remove 
			{
				lock (this)
				{
					handlerDataSourceChanged -= value;
				}
			}
		}
		EventHandler handlerDataSourceChanged;

		public virtual void OnDataSourceChanged() 
		{
			// Handlers receive this object as sender and null, not EventArgs.Empty, as the event
			// arguments.
			if ( handlerDataSourceChanged != null )
				handlerDataSourceChanged(this, null);

		}
		public virtual DataSourceView GetView()
        {
			return this.dataSourceObjectView;
        }
		public virtual DataSourceView GetView(string viewName) 
		{
			// Only the view named by DataMember exists. Any other name, including one that differs
			// only in case, returns null.
			if ( viewName == this.DataMember )
				return dataSourceObjectView;
		
			return null;
		}
		public ICollection GetViewNames()
		{
			// The list is built on the first call and cached, so a later change in DataMember does
			// not change the names it returns.
			if ( this._viewNames == null )
			{
				this._viewNames = new ArrayList(1);
				this._viewNames.Add( this.DataMember );
			}
			
			return this._viewNames;
		}
		
		#region View State
		protected override object SaveViewState()
		{
			ArrayList state = new ArrayList();
			state.Add(base.SaveViewState());
			state.Add( dataSourceObjectView != null ? ((IStateManager)dataSourceObjectView).SaveViewState() : null);

			return state;
		}
		protected override void TrackViewState()
		{
			base.TrackViewState();
			if ( this.dataSourceObjectView != null )
				((IStateManager)dataSourceObjectView).TrackViewState();
		}
		protected override void LoadViewState(object state)
		{
			ArrayList lists = state as ArrayList;

			// Rejects any list whose length differs from the two entries SaveViewState writes.
			if (lists.Count != _stateSize)
				throw new InvalidOperationException("DataSourceObject view state is corrupt");

			base.LoadViewState(lists[0]);
			// A null second entry means no view was saved, and the current view is left untouched.
			if ( lists[1] != null )
			{
				dataSourceObjectView = CreateDataSourceObjectView( this, DataMember, DataKeyFields, false );
				((IStateManager)dataSourceObjectView).LoadViewState(lists[1]);
				OnDataSourceChanged();
			}
		}
		#endregion //View State
	}	// end of class DataSourceObject
}	// end of namespace Infragistics.Web.UI.Framework.Data
