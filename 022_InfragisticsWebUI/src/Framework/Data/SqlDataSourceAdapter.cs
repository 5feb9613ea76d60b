/*
 * Adapts a SqlDataSource control. Its parameter collections and old-value format come from the
 * wrapped control, records go into a pageable collection, and select arguments are cut back to
 * what the control's view supports.
 */
#region Using directives

using System.ComponentModel.Design;
using System.Web.UI;
using System.Web.UI.WebControls;

#endregion // Using directives

namespace Infragistics.Web.UI.Framework.Data
{
	public class SqlDataSourceAdapter : DataSourceControlAdapter
	{
		#region Constructors

		public SqlDataSourceAdapter()
			: base()
		{
		}

		public SqlDataSourceAdapter( DataSourceObjectView owner, object source )
            : base( owner, source)
		{

		}

		#endregion // Constructors

		#region Properties

		public SqlDataSource Source 
		{
			get 
			{
				return base.Source as SqlDataSource;
			}
		}

		#endregion // Properties



		#region Protected methods

		protected override void CreateRecords( DataSourceSelectArguments arguments )
		{
			// With a row filter, the base record creation runs first; the pageable check below
			// still runs afterwards and replaces any collection that is not pageable.
			if ( this.RowFilter.Length > 0 )
			{
				base.CreateRecords( arguments );
			}
			if ( Records != null && Records is PageableRecordsCollection )
				return;
			this.SetRecords( new PageableRecordsCollection( this ) );
		}

		/// <summary>
		/// DataSourceView.Select rejects arguments that ask for a capability the view lacks, so
		/// requests for the total row count are dropped and paging is reset; MaximumRows 0 from
		/// index 0 asks for all rows.
		/// </summary>
		protected override void AdjustSelectArguments( DataSourceSelectArguments arguments, System.Web.UI.DataSourceView dsView )
		{
			if ( !dsView.CanRetrieveTotalRowCount )
				arguments.RetrieveTotalRowCount = false;
			if ( !dsView.CanPage )
			{
				arguments.MaximumRows = 0;
				arguments.StartRowIndex = 0;
			}
		}
		#endregion // Protected methods

		#region Public methods
		public override ParameterCollection UpdateParameters
		{
			get
			{
				return this.Source.UpdateParameters;
			}
		}
		
		public override ParameterCollection DeleteParameters
		{
			get
			{
				return this.Source.DeleteParameters;
			}
		}

		public override ParameterCollection InsertParameters
		{
			get
			{
				return this.Source.InsertParameters;
			}
		}

		/// <summary>
		/// The string used for the Old value parameters format.
		/// </summary>
		public override string OldValuesParameterFormatString
		{
			get
			{
				return this.Source.OldValuesParameterFormatString;
			}
		}
		#endregion // Public methods
	} // class SqlDataSourceAdapter
} // Infragistics.Web.UI.Framework.Data
