using System;
using System.Text;
using System.Data;
using System.Collections;

using DataAccess.Employee;
using DataAccess.Common;

using SystemSettings;

using Calrinix.Ado;
using Calrinix.Data;
using Calrinix.Data.Interfaces;

namespace BusinessRules.Employee
{

	/// <summary>
	/// Builds filters over job rows and turns the matches into comma-separated employee id lists,
	/// leaving out leavers.
	/// </summary>
	public class clsEmployeeJobSet
	{
        private IEmployeeLeaverManagerAdo leaverManager;
        private Calrinix.Ado.AdoConnectionManager adoManager;

        private long _EmployeeId = 0;
        private long _ReportTo = 0;
        private bool _SelectReportTo = false;
        private bool _GetCurrent = false;
        private string _Department;
        private string _Location;
        private string _OrderBy;

        #region Properties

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

        public long ReportTo
        {
            get
            {
                return _ReportTo;
            }
            set
            {
                _ReportTo = value;
            }
        }		

        public bool SelectReportTo
        {
            get
            {
                return _SelectReportTo;
            }
            set
            {
                _SelectReportTo = value;
            }
        }

        public bool GetCurrent
        {
            get
            {
                return _GetCurrent;
            }
            set
            {
                _GetCurrent = value;
            }
        }

        public string Department
        {
            get
            {
                return _Department;
            }
            set
            {
                _Department = value;
            }
        }

        public string Location
        {
            get
            {
                return _Location;
            }
            set
            {
                _Location = value;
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

        #region dB

        private string GetOrderBy()
        {
            return _OrderBy;
        }

        /// <summary>
        /// Each filter is added only when set, and joined with AND. The result can be "", which
        /// means no filter.
        /// </summary>
        private string GetWhere()
        {
            string vSqlWhere = string.Empty;

            // A long is never DBNull, so in effect 0 is the only value that disables this filter.
            if (!Convert.IsDBNull(_EmployeeId) && _EmployeeId != 0)
            {
                if (vSqlWhere.Length > 0)
                {
                    vSqlWhere = vSqlWhere + " AND ";
                }

                vSqlWhere = vSqlWhere + "calrinixID=" + _EmployeeId;
            }

            if (_GetCurrent == true)
            {
                if (vSqlWhere.Length > 0)
                {
                    vSqlWhere = vSqlWhere + " AND ";
                }
                vSqlWhere = vSqlWhere + "endDate IS NULL ";
            }

            if (_SelectReportTo == true)
            {
                // This test is always true for a long. When SelectReportTo is on, a ReportTo of 0
                // still filters on ReportsTo=0.
                if (!Convert.IsDBNull(_ReportTo))
                {
                    if (vSqlWhere.Length > 0)
                    {
                        vSqlWhere = vSqlWhere + " AND ";
                    }
                    vSqlWhere = vSqlWhere + "ReportsTo=" + _ReportTo;
                }
            }

            // "-     ALL     -" is the "no filter" choice. Any other non-empty value must parse as
            // a long, or Convert.ToInt64 throws.
            if (_Location != string.Empty && _Location != null && _Location != "-     ALL     -")
            {
                if (vSqlWhere.Length > 0)
                {
                    vSqlWhere = vSqlWhere + " AND ";
                }
                // Converting to a long before concatenating keeps only a number in the SQL text.
                vSqlWhere = vSqlWhere + "locationID=" + Convert.ToInt64(_Location);
            }
            if (_Department != string.Empty && _Department != null)
            {
                if (vSqlWhere.Length > 0)
                {
                    vSqlWhere = vSqlWhere + " AND ";
                }
                vSqlWhere = vSqlWhere + "departmentID=" + Convert.ToInt64(_Department);
            }

            return vSqlWhere;
        }

		public clsEmployeeJobSet()		
		{
            this.adoManager = new AdoConnectionManager(DataAccess.Common.clsBaseDB.GetODBCConnectionString());
            this.leaverManager = this.adoManager.getEmployeeLeaverManagerAdo();		
        }

        public DataTable CreateTable()
        {
            clsBaseDB vDb = new clsBaseDB();

            try
            {
                return vDb.EmployeeJob.GetAsDataTable(GetWhere(), GetOrderBy());
            }
            finally
            {
                if (vDb != null)
                {
                    vDb.Close();
                    vDb.Dispose();
                }
            }
        }

		/// <summary>
		/// showHolidays true gives bare ids, as in 12,15. false gives quoted ids, as in '12','15'.
		/// Returns "" when there is no leaver manager or no match.
		/// </summary>
		public string CreateList(bool showHolidays)
		{
            if (this.leaverManager == null)
            {
                return string.Empty;
            }

			clsBaseDB vDb = new clsBaseDB();
            StringBuilder builder = new StringBuilder();

			try
			{
                foreach (clsEmployeeJobRow vRow in vDb.EmployeeJob.GetAsArray(GetWhere(), GetOrderBy()))
                {
                    if (vRow != null)
                    {
                        if (!this.EmployeeIsLeaver(vRow.Empid))
                        {
                            if (builder.Length > 0)
                            {
                                builder.Append(",");
                            }
                            if (showHolidays == true)
                            {
                                builder.Append(vRow.Empid.ToString());
                            }
                            else
                            {
                                builder.Append("'" + vRow.Empid.ToString() + "'");
                            }
                        }
                    }
                }

                if (builder.Length > 0)
				{
                    return builder.ToString();
				} 
				else 
				{
					return string.Empty;
				}
			}
			finally
			{
				if (vDb != null)
				{
					vDb.Close();
					vDb.Dispose();
				}
			}
		}

        private bool EmployeeIsLeaver(long employeeID)
        {
            // Id 0 is taken as "no employee" and is never looked up as a leaver.
            if (employeeID == 0)
            {
                return false;
            }

            EmployeeLeaverData data = this.leaverManager.getEmployeeLeaver(employeeID);
            if (data == null)
            {
                return false;
            }

            return true;
        }

		/// <summary>
		/// Leaves out the ReportTo manager, leavers and rows outside departmentID. Vrow.Department
		/// must parse as an Int32.
		/// </summary>
		public string CreateListHierarchyReportTo(bool idStrings, long departmentID)
		{
			clsBaseDB vDb = new clsBaseDB();
            StringBuilder builder = new StringBuilder();

			try
			{
                foreach (clsEmployeeJobRow vRow in vDb.EmployeeJob.GetAsArray(GetWhere(), GetOrderBy()))
                {
                    if (vRow != null)
                    {
                        if ((vRow.Empid != this.ReportTo) &&
                            (! this.EmployeeIsLeaver(vRow.Empid)) && 
                            (Convert.ToInt32(vRow.Department) == departmentID))
                        {
                            // The duplicate check is a substring test. Id 5 is skipped once "15"
                            // is in the list, because "5" occurs inside "15".
                            if (builder.ToString().IndexOf(vRow.Empid.ToString()) == -1)
                            {
                                if (builder.Length > 0)
                                {
                                    builder.Append(",");
                                }
                                if (idStrings == true)
                                {
                                    builder.Append("'" + vRow.Empid.ToString() + "'");
                                }
                                else
                                {
                                    builder.Append(vRow.Empid.ToString());
                                }
                            }
                        }
                    }
                }

                if (builder.Length > 0)
				{
                    return builder.ToString();
				} 
				else 
				{
					return string.Empty;
				}
			}
			finally
			{
				if (vDb != null)
				{
					vDb.Close();
					vDb.Dispose();
				}
			}
		}

		/// <summary>
		/// Recursive walk down the reporting tree. It overwrites the ReportTo, SelectReportTo and
		/// GetCurrent filters on this instance, so they stay changed after the call.
		/// </summary>
		private string GetChildReportTo(long InManager, long rootReportTo, ref ArrayList employeesAdded, bool idStrings)
		{
			this.ReportTo = InManager;
			this.SelectReportTo = true;
			this.GetCurrent = true;

            StringBuilder builder = new StringBuilder();
			string vTemp = string.Empty;
			clsBaseDB vDb = new clsBaseDB();
			int vIndex;

			try
			{
                foreach (clsEmployeeJobRow vRow in vDb.EmployeeJob.GetAsArray(GetWhere(), GetOrderBy()))
                {
                    if (vRow != null)
                    {
                        if ((!this.EmployeeIsLeaver(vRow.Empid)) && (vRow.Empid != rootReportTo))
                        {
                            if (builder.Length > 0)
                            {
                                builder.Append(",");
                            }
                            if (idStrings == true)
                            {
                                builder.Append("'" + vRow.Empid.ToString() + "'");
                            }
                            else
                            {
                                builder.Append(vRow.Empid.ToString());
                            }

                            // employeesAdded must stay sorted for BinarySearch to work. Inserting
                            // at ~vIndex keeps that order. Skipping ids already seen stops cycles
                            // and repeat visits.
                            vIndex = employeesAdded.BinarySearch(vRow.Empid);
                            if (vIndex < 0)
                            {
                                employeesAdded.Insert(~vIndex, vRow.Empid);
                                // The recursion runs only for an employee seen for the first time,
                                // so a loop in the reporting chain cannot recurse forever.
                                vTemp = GetChildReportTo(vRow.Empid, rootReportTo, ref employeesAdded, idStrings);
                                if (vTemp.Length > 0)
                                {
                                    builder.Append("," + vTemp);
                                }
                            }
                        }
                    }
                }

                if (builder.Length > 0)
				{
                    return builder.ToString();
				} 
				else 
				{
					return string.Empty;
				}
			}
			finally
			{
				if (vDb != null)
				{
					vDb.Close();
					vDb.Dispose();
				}
			}
		}

		#endregion

    }

}// end of namespace
