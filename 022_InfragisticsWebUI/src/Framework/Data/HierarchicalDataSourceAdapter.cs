/*
 * Adapts an IHierarchicalDataSource. The schema comes from the source's root view, and each level
 * of the hierarchy, followed through the first item and its children, adds one DataField. Records
 * are built from the Data enumerable, which must be set before InitRecords or no records are
 * created. A row filter switches record creation to a filterable collection.
 */
#region Using directives

using System;
using System.Data;
using System.Collections;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Permissions;

#endregion // Using directives

namespace Infragistics.Web.UI.Framework.Data
{
	internal class HierarchicalDataSourceAdapter : DataSourceAdapter
	{
		#region Private Members

		private IHierarchicalEnumerable _data;
		private object _source;
		private DataSourceSelectArguments dsArguments = new DataSourceSelectArguments();

		#endregion // Private Members

		#region Constructors

		public HierarchicalDataSourceAdapter() : base()
		{
		}

		public HierarchicalDataSourceAdapter( DataSourceObjectView owner, object source )
            : base( owner, source)
		{
			_source = source;
		}

		#endregion // Constructors

		#region Properties

		public virtual IHierarchicalDataSource Source 
		{
			get 
			{
				return base.Source as IHierarchicalDataSource;
			}
			set 
			{
				base.Source = value;
			}
		}
		protected virtual IHierarchicalEnumerable Data
		{
			get
			{
				return _data;
			}
			set
			{
				_data = value;
			}
		}
		#endregion // Properties

		#region Protected methods

		protected override void InitSchema( DataSourceSelectArguments arguments )
		{
			if ( Source == null )
				return;
			// The root hierarchical view of the source supplies the items for the schema.
			HierarchicalDataSourceView enumerable = Source.GetHierarchicalView( String.Empty );
			this.InitSchemaFromEnumerable( enumerable.Select() );
		}

		/// <summary>
		/// Hierarchical enumerables take the recursive path; for any other enumerable, each item's
		/// Name is only evaluated through DataBinder.Eval, and nothing is added to the schema.
		/// </summary>
		protected override void InitSchemaFromEnumerable( IEnumerable enumerable )
		{
			IHierarchicalEnumerable hierarchical = enumerable as IHierarchicalEnumerable;
			if ( hierarchical != null )
			{
				this.InitSchemaFromEnumeratorRecursive( hierarchical, 0 );
				return;
			}
			IEnumerator enmrtr = enumerable.GetEnumerator();
            while (enmrtr.MoveNext())
            {
				Convert.ToString( DataBinder.Eval( enmrtr.Current, "Name") );
            }
		}

		/// <summary>
		/// Only the first item of each level is inspected: a tree of root, child and grandchild
		/// adds three fields, with depth going 0, 1, 2. Each field takes the hierarchy type string,
		/// the item's runtime type and the item itself.
		/// </summary>
		protected virtual void InitSchemaFromEnumeratorRecursive( IHierarchicalEnumerable enumerable, int depth )
		{
			IEnumerator enumr = enumerable.GetEnumerator();
			if ( enumr.MoveNext() )
			{
				IHierarchyData hierarchyData = enumerable.GetHierarchyData( enumr.Current );
				Schema.Add( new DataField( hierarchyData.Type, hierarchyData.Item.GetType(), hierarchyData.Item, ( (IStateManager)this ).IsTrackingViewState ) );
				if ( hierarchyData.HasChildren )
				{
					IHierarchicalEnumerable childrenData = hierarchyData.GetChildren();
					if ( childrenData != null )
					{
						this.InitSchemaFromEnumeratorRecursive( childrenData, depth + 1 );
					}
				}
			}
		}

		protected override void CreateRecords( DataSourceSelectArguments arguments )
		{
			// With a row filter, an existing filterable collection is reused; otherwise a new one
			// replaces whatever is there.
			if ( this.RowFilter.Length > 0 )
			{
				if ( Records != null && Records is FilterableRecordsCollection )
					return;
				this.SetRecords( new FilterableRecordsCollection( this ) );
				return;
			}
			// Without a filter, any existing collection is kept.
			if ( Records != null && Records != null )
				return;
			this.SetRecords( new DataRecordCollection( this ) );
		}

		protected override void InitRecords( DataSourceSelectArguments arguments )
		{
			// No records are created until Data is assigned.
			if ( this.Data == null )
				return;
			this.CreateRecords( arguments );
			Records.SelectArguments = arguments;
			Records.SetOriginalEnumerator( this.Data.GetEnumerator() );
		}

		#endregion // Protected methods
	} // class HierarchicalDataSourceAdapter
} // Infragistics.Web.UI.Framework.Data
