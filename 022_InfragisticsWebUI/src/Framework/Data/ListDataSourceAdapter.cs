/*
 * Adapts an IList source, adding inserts and deletes to the collection count. Insert builds a new
 * item of the same runtime type as the list's first element through its parameterless constructor,
 * fills it with PopulateObject and appends it. Delete finds the item with GetSourceItemByKeys and
 * removes it. Both report through the operation callback, which decides whether a failure is
 * rethrown.
 */
#region Using directives

using System;
using System.Collections;
using System.Reflection;
using System.Web.UI;
using System.Security.Permissions;

#endregion // Using directives

namespace Infragistics.Web.UI.Framework.Data
{
	public class ListDataSourceAdapter:CollectionDataSourceAdapter
	{
		#region Constructors

		public ListDataSourceAdapter()
            : base()
		{
		}

		public ListDataSourceAdapter( DataSourceObjectView owner, object source )
            : base( owner, source)
		{
		}

		#endregion // Constructors

		#region Properties

		public virtual System.Collections.IList Source 
		{
			get 
			{
				return base.Source as System.Collections.IList;
			}
			set 
			{
				base.Source = value;
			}
		}
		#endregion // Properties
		#region Public methods

		#region Insert, and Delete is not supported by DataSource

		public override void Insert( IDictionary values, DataSourceViewOperationCallback callback )
		{
			base.Insert( values, callback );
			if ( this.Source == null )
				return;
			// An empty list has no first element to take the item type from, so the insert is
			// refused.
			if ( this.Source.Count < 1 )
			{
				System.Exception ex = new Exception( "DataSource is empty. Can not determine data item type." ) ;
				if ( !callback( 0, ex ) )
					throw ex;
				return;
			}
			else
			{
				object dataItem = null ;
				// Every new item copies the type of element 0: if element 0 is a Customer, the new
				// item is a Customer even when later elements are of other types.
				Type sourceItemType = this.Source[0].GetType();
				ConstructorInfo cinfo = sourceItemType.GetConstructor( Type.EmptyTypes );
				if ( cinfo == null )
				{
					System.Exception ex = new Exception( String.Format( "Can not create data item. Type {0} does not contain parameterless constructor." , sourceItemType.Name ) ) ;
					if ( !callback( 0, ex ) )
						throw ex;
					return;
				}
				try
				{
					dataItem = cinfo.Invoke( null );
					// Populate the object properties with the given values.
					this.PopulateObject( dataItem, values, null );
					this.Source.Add( dataItem );
				}
				catch ( System.Exception ex )
				{
					if ( !callback( 0, ex ) )
						throw;
					return;
				}
			}
			// A successful insert always reports one affected record.
			callback( 1, null );
		}
		public override void Delete( IDictionary keys, IDictionary oldValues, DataSourceViewOperationCallback callback )
		{
			base.Delete (keys, oldValues, callback );
			if ( this.Source == null )
				return;				
			try
			{
				object item = this.GetSourceItemByKeys( keys );
				this.Source.Remove( item );
			}
			catch( System.Exception ex )
			{
				if ( !callback( 0, ex ) )
					throw;
				return;
			}
			// A successful delete reports one affected record.
			callback( 1, null );
		}
		#endregion// Insert, and Delete is not supported by DataSource
		#endregion // Public methods
	} // class ListDataSourceAdapter
} // Infragistics.Web.UI.Framework.Data
