/*
 * Defines what a data source adapter supplies to the framework: a field schema, a settable primary
 * key, record selection driven by ASP.NET select arguments, and updates and deletes. Update and
 * Delete take key, value and old-value dictionaries and return nothing; their outcome goes through
 * the DataSourceViewOperationCallback passed in.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;
using System.Collections.Generic;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Xml.XPath;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.Framework.Data
{
	#region IDataSourceAdapter

	public interface IDataSourceAdapter
	{
		DataFieldCollection Schema { get; }
		DataField[] PrimaryKey { get; set; }
		DataRecordCollection Select(DataSourceSelectArguments selectArguments);
		void Update(object dataItem, System.Collections.IDictionary keys, System.Collections.IDictionary values, System.Collections.IDictionary oldValues, DataSourceViewOperationCallback callback);
		ParameterCollection UpdateParameters { get; }
		void Delete(System.Collections.IDictionary keys, System.Collections.IDictionary oldValues, DataSourceViewOperationCallback callback);
		ParameterCollection DeleteParameters { get; }

		FilterRecord FilterRecord { get; }
	}
	#endregion // IDataSourceAdapter
}
