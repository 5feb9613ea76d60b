/*
 * Lists absence reasons filtered by an optional exact Reason and an in-use flag, returned either
 * as a DataTable or as items of a drop-down list. Both outputs share GetWhere, and each opens its
 * own connection and closes and disposes it in finally.
 */
using System;
using DataAccess.SystemTables;
using DataAccess.Common;
using BusinessRules.Common;
using ResourceManager;
using System.Web.UI.WebControls;

namespace BusinessRules.SystemTables
{
    public class clsValidAbsenceReasonSet
    {
        private string _Reason;
        private bool _InUse;


        public string Reason
        {
            get
            {
                return _Reason;
            }
            set
            {
                _Reason = value;
            }
        }

        public bool InUse
        {
            get
            {
                return _InUse;
            }
            set
            {
                _InUse = value;
            }
        }

        /// <summary>
        /// Returns the "order by" clause; none is used, so it is always an empty string
        /// </summary>
        /// <returns></returns>
        private string GetOrderBy()
        {
            return String.Empty;
        }

        private string GetWhere()
        {
            string where = string.Empty;

            // Only null skips this filter, so an empty string still adds Reason=''. Quotes are
            // doubled, so a'b gives Reason='a''b'.
            if (_Reason != null)
            {
                if (where.Length > 0) where += " AND ";
                where = where + "Reason='" + _Reason.Replace("'", "''") + "'";
            }

            // True restricts the result to rows whose InUse is non-zero. False adds no filter, so
            // it cannot be used to select only unused rows. Example: Reason null and InUse true
            // give "InUse<> 0".
            if (_InUse == true)
            {
                if (where.Length > 0) where+= " AND "; 
                        where += "InUse<> 0";              
            }

            return where;
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public clsValidAbsenceReasonSet()
        {
        }

        public System.Data.DataTable CreateTable()
        {
            clsBaseDB oDB = new clsBaseDB();

            try
            {
                return oDB.ValidAbsenceReason.GetAsDataTable(this.GetWhere(), this.GetOrderBy());
            }
            finally
            {
                if (oDB != null)
                {
                    oDB.Close();
                    oDB.Dispose();
                }
            }
        }

        /// <param name="DDL"></param>
        /// <param name="InDefault"></param>
        public void LoadTableDDL(System.Web.UI.WebControls.DropDownList DDL, String InDefault, Boolean InAddEmpty)
        {
            clsBaseDB odbcdb = new clsBaseDB();
            try
            {
                // The list is rebuilt, with an optional "0" placeholder first. Because GetOrderBy
                // is empty, the reasons appear in whatever order the data layer returns.
                DDL.Items.Clear();
                if (InAddEmpty)
                    DDL.Items.Add(new System.Web.UI.WebControls.ListItem("-     N/A     -", "0"));

                foreach (clsValidAbsenceReasonRow odbcdr in odbcdb.ValidAbsenceReason.GetAsArray(GetWhere(), GetOrderBy()))
                {
                    DDL.Items.Add(new System.Web.UI.WebControls.ListItem(odbcdr.Reason, odbcdr.Reason));
                    // The last item matching InDefault ends up selected.
                    if (odbcdr.Reason == InDefault) DDL.SelectedIndex = DDL.Items.Count - 1;
                }
            }
            finally
            {
                if (odbcdb != null)
                {
                    odbcdb.Close();
                    odbcdb.Dispose();
                }
            }
        }


    }

}
