/*
 * Builds a filtered, display-ready table of authorisation route hierarchy rows. Callers set any of
 * the filter properties and OrderBy, then call CreateTable. CreateTable turns the filters that are
 * set into a WHERE string and reads the rows. It then adds four text columns, filled from lookup
 * objects for each row's location, department, authorisation group and request type.
 */
using System;
using DataAccess.SystemTables;
using DataAccess.Common;
using BusinessRules.Common;
using BusinessRules.Department;
using BusinessRules.Location;
using ResourceManager;
using System.Web.UI.WebControls;

namespace BusinessRules.SystemTables
{
	/// <summary>
	/// BusinessRule class, for a filtered set of AuthorisationRouteHierarchy
	/// </summary>
	public class clsAuthorizationRouteHierarchySet
	{
   		#region Getters and Setters

		/// <summary>
		/// These are the filter fields. A null or empty string, or a zero id, means no filter on
		/// that column.
		/// </summary>
		private string _DepartmentCode;
		private string _LocationCode;
        private int _RequestTypeId;
		private int _AuthorizationGroupsId;
		private string _OrderBy;

		public string DeparmtnetCode
		{
			get
			{
				return _DepartmentCode;
			}
			set
			{
				_DepartmentCode = value;
			}
		}

		public string LocationCode
		{
			get
			{
				return _LocationCode;
			}
			set
			{
				_LocationCode = value;
			}
		}

		public int RequestTypeId
		{
			get
			{
				return _RequestTypeId;
			}
			set
			{
				_RequestTypeId = value;
			}
		}

		public int AuthorizationGroupsId
		{
			get
			{
				return _AuthorizationGroupsId;
			}
			set
			{
				_AuthorizationGroupsId = value;
			}
		}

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

		#region private methods
		/// <summary>
		/// Returns the "order by" field if not empty, else returns empty string
		/// </summary>
		/// <returns></returns>
		private string GetOrderBy()
		{
   			string orderBy = String.Empty;
			// Null or empty gives an empty string. Any other value is passed through unchanged as
			// the sort text.
			if( _OrderBy!=String.Empty && _OrderBy !=null ) orderBy += _OrderBy;
			return orderBy;
		}

		private string  GetWhere()
		{
			// Each active filter is appended, with " AND " in front when something precedes it.
			// Example: LocationCode "L1" and RequestTypeId 3, with the rest unset, give
			// "LocCode='L1' AND RequestTypeId=3". With nothing set the result is empty.
			string where=string.Empty;			

			// Single quotes inside codes are doubled so the value stays inside its SQL string
			// literal, so a'b becomes 'a''b'.
			if (_LocationCode!=String.Empty && _LocationCode !=null )
			{
				 if(where.Length>0)where+=" AND ";
				 where += "LocCode='"+this._LocationCode.Replace("'", "''")+"'";
			}

			if (_DepartmentCode!=String.Empty && _DepartmentCode !=null )
			{
				 if(where.Length>0)where+=" AND ";
				 where += "DeptCode='"+this._DepartmentCode.Replace("'", "''")+"'";
			}
			// A zero id counts as unset, so 0 cannot be used as a filter value for either id.
			if (!Convert.IsDBNull(_RequestTypeId) && _RequestTypeId != 0 )
			{
				 if(where.Length>0)where+=" AND ";
                 where += "RequestTypeId=" + this._RequestTypeId;
			}
			if (!Convert.IsDBNull(_AuthorizationGroupsId) && _AuthorizationGroupsId != 0 )
			{
				 if(where.Length>0)where+=" AND ";
                 where += "AuthorizationGroupsId=" + this._AuthorizationGroupsId;
			}

			return where;
		}

		#endregion

		#region public methods

		/// <summary>
		/// Constructor for the AuthorisationRouteHierarchySet
		/// </summary>
		public clsAuthorizationRouteHierarchySet()
		{
		}
        /// <returns></returns>
		public System.Data.DataTable  CreateTable()
		{
            clsBaseDB odbcDB = new clsBaseDB();
            try
			{
                System.Data.DataTable odbcDt = odbcDB.AuthorisationRouteHierarchy.GetAsDataTable(this.GetWhere(), this.GetOrderBy());
                // DataTable column names ignore case, so only the group's name is "Name" (the grid's
                // authoriser column).
                odbcDt.Columns.Add("LocationColumnName", typeof(String));
                odbcDt.Columns.Add("DepartmentColumnName", typeof(String));
                odbcDt.Columns.Add("Name", typeof(String));
                odbcDt.Columns.Add("RequestTypeColumnName", typeof(String));

                clsAuthorizationGroups cAuthorizationGroups;
                clsRequestType cRequestType;
                clsValidLocation cLocation;
                clsValidDepartment cDepartment;

                // Each row's codes are turned into objects to fetch the descriptions and the group
                // name. The added columns are filled in place, so the returned table carries both
                // the ids and their text.
                foreach (System.Data.DataRow odbcRow in odbcDt.Rows)
                {
                    cLocation = new clsValidLocation(odbcRow["LocCode"].ToString());
                    cDepartment = new clsValidDepartment(odbcRow["DeptCode"].ToString());
                    cAuthorizationGroups = new clsAuthorizationGroups(Convert.ToInt32(odbcRow["AuthorizationGroupsId"]));
                    cRequestType = new clsRequestType(Convert.ToInt32(odbcRow["RequestTypeId"]));
                    odbcRow["LocationColumnName"] = cLocation.LocDesc;
                    odbcRow["DepartmentColumnName"] = cDepartment.DeptDesc;
                    odbcRow["Name"] = cAuthorizationGroups.Name;
                    odbcRow["RequestTypeColumnName"] = cRequestType.ToString();
               }
                // The table is returned while finally closes the connection; a DataTable holds its
                // rows in memory.
                return odbcDt;
			}			
			finally
			{
                if (odbcDB != null)
                {
                    odbcDB.Close();
                    odbcDB.Dispose();
                }
			}
		}

		#endregion
	}
}
