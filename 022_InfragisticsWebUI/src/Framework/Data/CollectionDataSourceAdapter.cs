/*
 * Adapts any ICollection source, narrowing the inherited Source to ICollection so the record count
 * can come straight from the collection's Count.
 */
#region Using directives
using System.Collections;
using System.Security.Permissions;

#endregion // Using directives

namespace Infragistics.Web.UI.Framework.Data
{
	public class CollectionDataSourceAdapter:EnumerableDataSourceAdapter
	{
		#region Constructors

		public CollectionDataSourceAdapter()
            : base()
		{
		}

		public CollectionDataSourceAdapter( DataSourceObjectView owner, object source )
            : base( owner, source)
		{
		}

		#endregion // Constructors

		#region Properties

		public virtual System.Collections.ICollection Source 
		{
			get 
			{
				return base.Source as System.Collections.ICollection;
			}
			set 
			{
				base.Source = value;
			}
		}

		#endregion // Properties

		#region Public methods

		public override int GetRecordCount()
		{
			// Without a usable source, records that were already built supply the count.
			if (Source == null && Records != null)
			{
				return Records.Count;
			}
			return this.Source.Count; 
		}
		#endregion // Public methods
	} // class CollectionDataSourceAdapter
} // Infragistics.Web.UI.Framework.Data
