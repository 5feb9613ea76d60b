/*
 * Adapts an ADO.NET DataView. InitSchema applies the requested sort and the owning data source's
 * RowFilter to the view. InitRecords then hands the view's enumerator to a pageable record
 * collection, so records come out already sorted and filtered. Update, Insert and Delete write
 * straight into the view's DataTable, and each reports its outcome through the operation callback,
 * which decides whether a failure is rethrown.
 */
namespace Infragistics.Web.UI.Framework.Data
{
	#region Using directives

	using System;
	using System.Data;
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel.Design;
	using System.Web;
	using System.Web.UI;
	using System.Web.UI.WebControls;
	using System.Security.Permissions;

	#endregion // Using directives

	public class DataViewDataSourceAdapter : DataSourceAdapter
	{
		#region Constructors

		public DataViewDataSourceAdapter()
            : base()
		{
		}

		public DataViewDataSourceAdapter( DataSourceObjectView owner, object source )
            : base( owner, source)
		{
		}

		#endregion // Constructors

		#region Properties

		public virtual DataView Source 
		{
			get 
			{
				return base.Source as DataView;
			}
			set 
			{
				base.Source = value;
			}
		}

				#endregion // Properties

		#region Protected methods

		protected override void CreateRecords( DataSourceSelectArguments arguments )
		{
			// An existing pageable collection is kept rather than replaced.
			if ( Records != null && Records is PageableRecordsCollection )
				return;
			this.SetRecords( new PageableRecordsCollection( this ) );
		}

		protected override void InitSchema( DataSourceSelectArguments dsArguments )
		{
			if ( Source == null )
				return;
			// Setting Sort and RowFilter changes the DataView itself, so the enumerator taken
			// later in InitRecords sees the same order and filter.
			Source.Sort = dsArguments.SortExpression;
			Source.RowFilter = this.OwnerView.OwnerDataSource.RowFilter;
			base.InitSchemaFromEnumerable( Source );
		}

		protected override void InitRecords( DataSourceSelectArguments arguments )
		{
			if ( Source == null )
				return;
			this.CreateRecords( arguments );
			// CreateRecords must run first so that Records is set before the arguments and
			// enumerator are assigned to it.
			Records.SelectArguments = arguments;
			Records.SetOriginalEnumerator( Source.GetEnumerator() );
		}

		#endregion // Protected methods

		#region Public methods

		#region Edit, Insert and Delete operations are not supported by the DataSource

		public override void Update( object dataItem, IDictionary keys, IDictionary values, IDictionary oldValues, DataSourceViewOperationCallback callback )
		{
			base.Update( dataItem, keys, values, oldValues, callback );
			if ( this.Source == null )
				return;				
			int numberAffectedRecords = 0;
			// A view that forbids editing reports zero affected rows and throws only if the
			// callback does not handle the error.
			if ( !this.Source.AllowEdit )
			{
				System.Exception ex = new NotSupportedException( "Original data source does not support updates." );
				if ( !callback( 0, ex ) )
					throw ex;
				return;
			}
			try
			{
				foreach ( System.Collections.DictionaryEntry key in keys )
				{
					// Keys are looked up through the table's primary key, which
					// DataRowCollection.Find requires; a key with no matching row is skipped.
					DataRow dr = this.Source.Table.Rows.Find( key.Value );
					if ( dr == null )
						continue;
					dr.BeginEdit();
					try
					{
						foreach ( DictionaryEntry change in values )
						{
							// Only columns that appear in oldValues and whose old value differs by
							// object != (a reference comparison) are written; null becomes DBNull
							// so the column receives a database null.
							if ( oldValues.Contains( change.Key ) && oldValues[ change.Key ] != change.Value )
							{
								if ( change.Value == null )
									dr[ change.Key.ToString() ] = DBNull.Value;
								else
									dr[ change.Key.ToString() ] = change.Value;
							}
						}
						numberAffectedRecords ++;
					}
					catch ( System.Exception ex )
					{
						// A failure on one row is reported with the count so far. If the callback
						// handles it, the loop moves on to the next key, and EndEdit still runs
						// for this row.
						if ( !callback( numberAffectedRecords, ex ) )
							throw;
					}
					finally
					{
						dr.EndEdit();
					}
				}
			}
			catch ( System.Exception ex )
			{
				if ( !callback( numberAffectedRecords, ex ) )
					throw;
				return;
			}
			callback( numberAffectedRecords, null );
		}

		public override void Insert(IDictionary values, DataSourceViewOperationCallback callback)
		{
			base.Insert( values, callback );
			if ( this.Source == null )
				return;				
			int numberAffectedRecords = 0;
			if ( !this.Source.AllowNew )
			{
				System.Exception ex = new NotSupportedException( "Original data source does not support inserts." );
				if ( !callback( 0, ex ) )
					throw ex;
				return;
			}
			try
			{
				// AddNew starts a pending row, values are assigned to it by column name, and
				// EndEdit commits it to the table.
				DataRowView row = this.Source.AddNew();
				foreach ( DictionaryEntry value in values )
					row[ value.Key.ToString() ] = value.Value;
				row.EndEdit();
				numberAffectedRecords ++;
			}
			catch ( System.Exception ex )
			{
				if ( !callback( 0, ex ) )
					throw;
				return;
			}
			callback( numberAffectedRecords, null );
		}

		public override void Delete(IDictionary keys, IDictionary oldValues, DataSourceViewOperationCallback callback)
		{
			base.Delete (keys, oldValues, callback );
			if ( this.Source == null )
				return;				
			int numberAffectedRecords = 0;
			if ( !this.Source.AllowDelete )
			{
				System.Exception ex = new NotSupportedException( "Original data source does not support deletes." );
				if ( !callback( 0, ex ) )
					throw ex;
				return;
			}
			try
			{
				foreach ( System.Collections.DictionaryEntry key in keys )
				{
					// DataRow.Delete marks the row as deleted in its table.
					this.Source.Table.Rows.Find( key.Value ).Delete();
					numberAffectedRecords ++;
				}
			}
			catch ( System.Exception ex )
			{
				if ( !callback( 0, ex ) )
					throw;
				return;
			}
			callback( numberAffectedRecords, null );
		}
		#endregion // Edit, Insert and Delete operations are not supported by the DataSource

		public override int GetRecordCount()
		{
			if (Source == null && Records != null)
			{
				return Records.Count;
			}
			return this.Source.Count; 
		}

		#endregion // Public methods
	} // class DataViewDataSourceAdapter
} // Infragistics.Web.UI.Framework.Data
