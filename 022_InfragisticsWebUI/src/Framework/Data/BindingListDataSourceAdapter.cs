/*
 * Adapts a data source that implements IBindingList, taking the record count from
 * CollectionDataSourceAdapter and adding deletes by index and sorting inside the list itself.
 * Delete removes items by position and reports the result through the operation callback.
 * CreateRecords applies a single-column sort to the list before it chooses the record collection.
 * It falls back to the base record creation for multi-column sorts or for lists without sort
 * support.
 */
#region Using directives
using System;
using System.Data;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using System.Web.UI;
using System.Security.Permissions;

#endregion // Using directives

namespace Infragistics.Web.UI.Framework.Data
{
	public class BindingListDataSourceAdapter:CollectionDataSourceAdapter
	{
		#region Constructors

		public BindingListDataSourceAdapter()
            : base()
		{
		}

		public BindingListDataSourceAdapter( DataSourceObjectView owner, object source )
            : base( owner, source)
		{
		}

		#endregion // Constructors

		#region Properties

		/// <summary>
		/// Null when the stored source is not an IBindingList, in which case Delete returns right
		/// after the base call.
		/// </summary>
		public virtual IBindingList Source 
		{
			get 
			{
				return base.Source as IBindingList;
			}
			set 
			{
				base.Source = value;
			}
		}

		#endregion // Properties

		#region Public methods

		#region Delete is not supported by DataSource
		/// <summary>
		/// The list must allow removal; otherwise the error goes to the callback and is thrown only
		/// when the callback returns false, meaning it did not handle it.
		/// </summary>
		public override void Delete( IDictionary keys, IDictionary oldValues, DataSourceViewOperationCallback callback )
		{
			base.Delete (keys, oldValues, callback );
			if ( this.Source == null )
				return;				
			int numberAffectedRecords = 0;
			if ( !this.Source.AllowRemove )
			{
				System.Exception ex = new Exception( "Original data source does not support deletes." );
				if ( !callback( 0, ex ) )
					throw ex;
				return;
			}
			try
			{
				// Only int key values are taken, as list indexes; other keys are skipped. Indexes
				// are removed from highest to lowest, so each removal leaves the remaining indexes
				// pointing at their original items.
				ArrayList indexes = new ArrayList();
				foreach (DictionaryEntry key in keys)
				{
					if (key.Value is int)
					{
						indexes.Add((int)key.Value);
					}	
				}
				indexes.Sort();
				for (int i = indexes.Count - 1; i >= 0; i--)
				{
					this.Source.RemoveAt((int)indexes[i]);
					numberAffectedRecords ++;
				}
			}
			catch( System.Exception ex )
			{
				if ( !callback( 0, ex ) )
					throw;
				return;
			}
			// Success reports how many RemoveAt calls ran; for keys {a: 2, b: 5, c: "x"} that is
			// 2.
			callback( numberAffectedRecords, null );
		}
		#endregion// Delete is not supported by DataSource

		#endregion // Public methods

		#region Protected/Internal methods

		protected override void CreateRecords( DataSourceSelectArguments arguments )
		{
			string sortExpression = arguments.SortExpression;
			// A comma marks a multi-column sort, which ApplySort cannot express with one property
			// descriptor.
			if ( !this.Source.SupportsSorting || sortExpression.IndexOf( ',' ) != -1 )
			{
				// Multi column sort or no sort support...
				base.CreateRecords( arguments );
				return;
			}
			// The IBindingList (such as DataView, BindingSource) supports the sorting. First apply the sorting at the IBindingList's level. Then the DataRecordCollection will be 
			// created.
			if ( sortExpression.Length > 0 )
			{
				ListSortDirection sortDirection = ListSortDirection.Ascending;
				// A trailing " desc" in any letter case selects descending and is cut off: "Price
				// DESC" has length 10, the last 5 characters are removed and propertyName becomes
				// "Price".
				if ( sortExpression.ToLower().EndsWith( " desc" ) )
					sortDirection = ListSortDirection.Descending;
				string propertyName = sortExpression;
				if ( sortDirection == ListSortDirection.Descending )
				{
					propertyName = propertyName.Remove( propertyName.Length - ( "desc".Length + 1 ), ( "desc".Length + 1 ) );
				}
				// The property is looked up on the first item's runtime type, so an empty list or
				// a name with no matching property leaves the list unsorted.
				IEnumerator enumr = this.Source.GetEnumerator();
				enumr.Reset();
				if ( enumr.MoveNext() )
				{
					PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties( enumr.Current );
					PropertyDescriptor pd = pdc[ propertyName ];
					if ( pd != null )
					{
						this.Source.ApplySort( pd, sortDirection );
					}
				}
			}
			// A filter record needs a filterable collection; the paging check below then runs
			// against whichever collection is current.
			if ( FilterRecord != null )
			{
				if ( Records == null || !( Records is FilterableRecordsCollection ) )
				{
					this.SetRecords( new FilterableRecordsCollection( this ) );
				}
			}
			if ( Records == null || !( Records is PageableRecordsCollection ) )
			{
				this.SetRecords( new PageableRecordsCollection( this ) );
			}
		}

		#endregion // Protected/Internal methods
	} // class BindingListDataSourceAdapter
} // Infragistics.Web.UI.Framework.Data
