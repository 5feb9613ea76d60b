/*
 * Loads a set of authorization route rows as a DataTable for display. Callers set EmployeeId,
 * RequestTypeId, AuthorizationGroupsId and OrderBy, then call CreateTable. CreateTable turns the
 * non-zero ids into a filter, fetches the rows and adds two text columns filled from each row's
 * authorization group and request type.
 */
using System;
using System.Data;

using DataAccess;
using DataAccess.Common;
using DataAccess.Authorization;

using BusinessRules.Common;

namespace BusinessRules.SystemTables
{
    public class clsAuthorizationRouteEmployeeSet 
    {
        /// <summary>
        /// Zero in any of the three ids means "do not filter on this column".
        /// </summary>
        private Int64 _EmployeeId;
        public Int64 EmployeeId
        {
            get { return _EmployeeId; }
            set { _EmployeeId = value; }
        }

        private int _RequestTypeId;
        public int RequestTypeId
        {
            get { return _RequestTypeId; }
            set { _RequestTypeId = value; }
        }

        private int _AuthorizationGroupsId;
        public int AuthorizationGroupsId
        {
            get { return _AuthorizationGroupsId; }
            set { _AuthorizationGroupsId = value; }
        }

        #region Public Properties
        /// <summary>
        /// The Order By clause to be applied.
        /// </summary>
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

        #endregion


        #region Private Methods
        /// <summary>
        /// Creates the sql string for the Order By clause of the Get command.
        /// </summary>
        /// <returns></returns>
        private string GetOrderBy()
        {
            string sSQL =string .Empty ;
            // Null and empty both give an empty string, so the data layer is never handed null for
            // the ordering.
            if (_OrderBy != string.Empty && _OrderBy != null )
            {
                sSQL += _OrderBy ;
            }
            return sSQL;
        }
        /// <summary>
        /// Creates the sql string for the Where clause of the Get command.
        /// </summary>
        /// <returns></returns>
        private string GetWhere()
        {
            string sSQL = string.Empty;


            // Only non-zero ids become conditions, joined with AND in a fixed order: EmployeeId 5,
            // RequestTypeId 0 and AuthorizationGroupsId 2 give "EmployeeId=5 AND
            // AuthorizationGroupsId=2"; all zero gives an empty string.
            if (!Convert.IsDBNull(_EmployeeId) &&  _EmployeeId !=0)
            {
                if (sSQL.Length > 0)
                    sSQL += " AND ";
                sSQL += "EmployeeId="+   _EmployeeId  ;
            }
             if (!Convert.IsDBNull(_RequestTypeId) &&  _RequestTypeId!=0)
            {
                if (sSQL.Length > 0)  sSQL += " AND ";  
                sSQL += "RequestTypeId=" + _RequestTypeId ;
            }
            if (!Convert.IsDBNull(_AuthorizationGroupsId) && _AuthorizationGroupsId != 0)
            {
                if (sSQL.Length > 0) sSQL += " AND ";
                sSQL += "AuthorizationGroupsId=" + _AuthorizationGroupsId;
            }

            return sSQL;
        }

        #endregion

        public clsAuthorizationRouteEmployeeSet ()
        {
            
        }

        public DataTable CreateTable    ()
        {
            clsBaseDB DAL = new clsBaseDB();
            try
            {
                DataTable dataTable = DAL.AuthorisationRouteEmployee.GetAsDataTable(GetWhere(), GetOrderBy());

                // The two display columns are added after the fetch, so they stay empty until the
                // loop below fills them.
                dataTable.Columns.Add("Name", typeof(string));
                dataTable.Columns.Add("RequestTypeColumnName", typeof(string));

                foreach (System.Data.DataRow  dataRow in dataTable.Rows)
                {
                    // Each row builds its own clsAuthorizationGroups and clsRequestType from its
                    // ids; Name comes from the group, and RequestTypeColumnName comes from the
                    // request type's ToString.
                    clsAuthorizationGroups clsAuthorizationGroups=new clsAuthorizationGroups(Convert.ToInt32 (dataRow["AuthorizationGroupsId"]));
                    clsRequestType  clsRequestType =new clsRequestType (Convert.ToInt32 ( dataRow["RequestTypeId"]));
                    dataRow["Name"] = clsAuthorizationGroups.Name;
                    dataRow["RequestTypeColumnName"] = clsRequestType.ToString();
                }
                return dataTable;
            }
            finally
            { 
                // There is no catch, so exceptions propagate, but the data access object is still
                // closed and disposed.
                if (DAL !=null)
                {
                    DAL.Close();
                    DAL.Dispose();
                }
            }
        }
            



    }
}
