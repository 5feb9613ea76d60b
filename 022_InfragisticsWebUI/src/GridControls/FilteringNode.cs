using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;


using Infragistics.Web.UI.GridControls;

using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.LayoutControls;
using Infragistics.Web.UI.Framework.Data;
using Infragistics.Web.UI.ListControls;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Filtering internals 
    /// </summary>
    public abstract class FilteringNode : ObjectBase
    {
        /// <summary>
        /// Gets the filter rule string for the given column.
        /// </summary>
        /// <param name="columnKey"></param>
        /// <returns></returns>
        public abstract string GetFilterRuleString(string columnKey);

        /// <summary>
        /// Encode column name to be inserted as the SQL.
        /// </summary>
        /// <remarks>This method assumes the following delimiters are being
        /// employed in the SQL Statement: 
        /// <para>[] - used by Microsoft SQL Server and Microsoft Access data sources</para></remarks>
        /// <param name="column">The name of the column.</param>
        /// <returns>A string consisting of the column name, enclosed in delimiters,
        /// with all occurrences of the closing delimiter in the column name escaped.</returns>
        public string SQLEncodeColumnName(string column)
        {
            //We want the filtering to focus on Sql Server and Access data sources for V1.
            column = column.Replace("]", "]]");
            // A closing bracket is doubled so that it cannot end the identifier early. The name
            // a]b becomes [a]]b].
            return "[" + column + "]";
        }
    }
}
