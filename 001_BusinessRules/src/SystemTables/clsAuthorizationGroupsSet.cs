/*
 * Holds optional Id, EmployeeId and OrderBy criteria and uses them to read authorization groups.
 * Results come either as a DataTable with employee names added, or as a comma-separated list of
 * Ids. Set the properties first; GetWhere and GetOrderBy turn them into filter and sort strings
 * each time CreateTable or CreateList runs.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using DataAccess;
using DataAccess.Common;
using DataAccess.Authorization;
using BusinessRules;
using BusinessRules.Employee;
using BusinessRules.Common;

namespace BusinessRules.SystemTables
{
    public class clsAuthorizationGroupsSet
    {
        #region "Parameters"
        private long _Id;
        public long Id
        {
            get
            {
                return _Id;
            }
            set
            {
                _Id = value;
            }
        }
      
        private long _EmployeeId;
        public long EmployeeId
        {
            get
            {
                return _EmployeeId;
            }
            set
            {
                _EmployeeId = value;
            }
        }
       
        private string _OrderBy;
        public string OrderBy
        {
            get
            {
                return _OrderBy;
            }
            set
            {
                _OrderBy = value;
            }
        }

        /// <summary>
        /// A null or empty OrderBy becomes an empty string, which is passed on as the sort.
        /// </summary>
        private string GetOrderBy()
        {
            string OrderBy = string.Empty;

            if (_OrderBy != string.Empty && _OrderBy != null)
                OrderBy += _OrderBy;

            return OrderBy;
        }

        /// <summary>
        /// Each non-zero criterion adds a clause, joined by AND, and zero means no filter on that
        /// field. Example: Id 3 and EmployeeId 42 give Id=3 AND EmployeeId=42; Id 0 and EmployeeId
        /// 42 give EmployeeId=42; both 0 give an empty string.
        /// </summary>
        private string GetWhere()
        {
            string Where = string.Empty;

            if (Convert.IsDBNull(_Id) == false && (_Id != 0))
            {
                if (Where.Length > 0 )
					Where += " AND ";
				Where += "Id=" + _Id;
            }

            if (Convert.IsDBNull(_EmployeeId) == false && (_EmployeeId != 0))
            {
                if (Where.Length > 0)
                    Where += " AND ";
                Where += "EmployeeId=" + _EmployeeId;
            }

            return Where;
        }
        #endregion

        public clsAuthorizationGroupsSet() { }

		public DataTable CreateTable()
		{
			clsBaseDB MyDB = new clsBaseDB();
			try
			{
                DataTable tbl=MyDB.AuthorizationGroups.GetAsDataTable(GetWhere(), GetOrderBy());
                // The added forename column receives first name, a space and surname. It stays
                // DBNull for groups with no EmployeeId, and one clsEmployee is created per row.
                tbl.Columns.Add("forename", typeof(string));
                clsEmployee employee;
                foreach (DataRow row in tbl.Rows)
                {
                    if (row["EmployeeId"] != DBNull.Value)
                    {
                        employee = new BusinessRules.Employee.clsEmployee(Convert.ToInt32(row["EmployeeId"]));
                        row["forename"] = employee.Firstname + " " + employee.Surname;
                    }
                }
                return tbl;
			}
			finally
			{
				if (MyDB != null)
				{
					MyDB.Close();
					MyDB.Dispose();
				}
			}
		}

        /// <summary>
        /// Returns the matching Ids joined by commas, for example 3,7,12, skipping null entries; no
        /// match gives an empty string.
        /// </summary>
        public string CreateList()
        {
            clsBaseDB MyDB = new clsBaseDB();
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            try
            {
                foreach (clsAuthorizationGroupsRow dr in MyDB.AuthorizationGroups.GetAsArray(GetWhere(), GetOrderBy()))
                {
                    if (dr != null)
                    {
                        if (str.Length > 0) str.Append(",");
                        str.Append(dr.Id); 

                    }
                }
                if (str.Length > 0)
                    return str.ToString();
                else
                    return string.Empty;
            }
            finally
            {
                if (MyDB != null)
                {
                    MyDB.Close();
                    MyDB.Dispose();
                }
            }
        }
    }
}
