using System;
using System.Collections.Generic;
using ADODB;
using System.Collections;

namespace Calrinix.WorkflowEngine
{
    public sealed class Utility
    {
        /// <summary>
        /// Gets the names of the fields headers of the Recordset provided
        /// </summary>
        /// <param name="rs">The recordset from which the column names needs to be extracted</param>
        /// <returns>The IList of Column names</returns>
        public static IList GetFieldNames(Recordset rs)
        {

            ArrayList lNames = new ArrayList();
            // Names are returned in the recordset's field order.
            System.Collections.IEnumerator lEnum = rs.Fields.GetEnumerator();
            while (lEnum.MoveNext())
            {
                Field lField = lEnum.Current as Field;
                lNames.Add(lField.Name);
            }
            return lNames;
        }

        /// <summary>
        /// Doubles apostrophes for use inside a SQL string literal, e.g. it's becomes it''s. Null
        /// is returned unchanged.
        /// </summary>
        public static string PreProcess(string input)
        {
            if (input == null)
            {
                return input;
            }
            return input.Replace("'", "''");
        }
    }
}
