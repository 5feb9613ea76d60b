/*
 * Adapts an ObjectDataSource control, passing on the wrapped control's update and delete parameter
 * collections and its old-value format string for the shared data-source-control logic.
 */
#region Using directives
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Permissions;

#endregion // Using directives

namespace Infragistics.Web.UI.Framework.Data
{
	public class ObjectDataSourceAdapter : DataSourceControlAdapter
	{
		#region Constructors

		public ObjectDataSourceAdapter()
            : base()
		{
		}

		public ObjectDataSourceAdapter( DataSourceObjectView owner, object source )
            : base( owner, source)
		{
		}

		#endregion // Constructors

		#region Properties

		/// <summary>
		/// Read-only, and null when the stored source is not an ObjectDataSource, in which case the
		/// properties below have no control to read from.
		/// </summary>
		public ObjectDataSource Source 
		{
			get 
			{
				return base.Source as ObjectDataSource;
			}
		}

		#endregion // Properties

		#region Public Properties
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
		#endregion // Public Properties
	} // class ObjectDataSourceAdapter
} // Infragistics.Web.UI.Framework.Data
