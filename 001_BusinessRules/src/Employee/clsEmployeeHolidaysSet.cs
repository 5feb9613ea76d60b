/*
 * Reads employee holiday rows through the data layer and widens each table with two text columns,
 * the request status and the manager's full name, taken from a clsEmployeeHolidaysRequest looked
 * up per row. CreateTable filters by the Id and EmployeeId properties and sorts by OrderBy, while
 * GetEmployeeHolidays takes an employee, a date window and reason filters as arguments. Each call
 * opens its own clsBaseDB and closes and disposes it in a finally block, so the connection is
 * released even when a lookup throws.
 */
using System;
using Common = BusinessRules.Common;
using DataAccess;


namespace BusinessRules.Employee
{
    /// <summary>
    /// Business Rule Class file for EmployeeHolidaysSet. 
    /// </summary>    
    public class clsEmployeeHolidaysSet
	{
		#region Attributes		
		private long _EmployeeId;
		private long _Id;
		private string _OrderBy;
		/// <summary>
		/// ValidHolidayYear is only stored and returned; no filter in this class reads it.
		/// </summary>
		private BusinessRules.SystemTables.clsValidHolidayYear _ValidHolidayYear;
        #endregion

        #region Properties

		/// <summary>
		/// Gets/Sets EmployeeId. 
		/// </summary>
		public long EmployeeId
		{
			get { return _EmployeeId; }
			set { _EmployeeId = value; }
		} 

		/// <summary>
		/// Gets/Sets Id. 
		/// </summary>
		public long Id
		{
			get { return _Id; }
			set { _Id = value; }
		} 

		/// <summary>
		/// Gets/Sets ValidHolidayYear. 
		/// </summary>
		public BusinessRules.SystemTables.clsValidHolidayYear ValidHolidayYear
		{
			get { return _ValidHolidayYear; }
			set { _ValidHolidayYear = value; }
		} 

		/// <summary>
		/// Gets/Sets OrderBy. 
		/// </summary>
		public string OrderBy
		{
			get { return _OrderBy; }
			set { _OrderBy = value; }
		} 
        #endregion

        #region Private Methods
		/// <summary>
		/// Get the order by clause for the where clause. 
		/// </summary>
		private string GetOrderBy()
		{
			return _OrderBy;
		}
        
		/// <summary>
		/// Get the where clause. 
		/// </summary>
		private string GetWhere()
		{
			// Zero on either key means no filter on it: with Id 5 and EmployeeId 12 the result is
			// "Id=5 AND elasid=12", and with both zero it is empty.
			String lWhereClause = String.Empty;
 
			if (!System.Convert.IsDBNull(_Id) && (_Id != 0))
			{
				if (lWhereClause.Length > 0)
				{
					lWhereClause = lWhereClause + " AND ";
				}
				lWhereClause = lWhereClause + "Id=" + _Id;
			}
 
			if (!System.Convert.IsDBNull(_EmployeeId) && (_EmployeeId != 0))
			{
				if (lWhereClause.Length > 0)
				{
					lWhereClause = lWhereClause + " AND ";
				}
				lWhereClause = lWhereClause + "elasid=" + _EmployeeId;
			}
			return lWhereClause;
		}
		#endregion

        #region Public Functions
        /// <summary>
		/// Empty constructor. 
		/// </summary>
        public clsEmployeeHolidaysSet()
		{
        }

		/// <summary>
		/// Create a System.Data.DataTable for class clsEmployeeHolidays. 
		/// </summary>
		public System.Data.DataTable CreateTable()
		{
			DataAccess.Common.clsBaseDB lDBConnection = new DataAccess.Common.clsBaseDB();
            try
            {
                // The where and order strings come from GetWhere and the OrderBy property, so
                // those properties must be set before this call.
                System.Data.DataTable lReturnDT = lDBConnection.EmployeeHolidays.GetAsDataTable(this.GetWhere(), this.GetOrderBy());

                //get the req status data from the request ID.
                lReturnDT.Columns.Add("RequestStatusColumnName", typeof(System.String));
                lReturnDT.Columns.Add("Manager", typeof(System.String));

                foreach (System.Data.DataRow lRow in lReturnDT.Rows)
                {                    

                    try
                    {
                        // A null RequestID makes the conversion throw InvalidCastException, which
                        // the catch below absorbs, leaving both added columns null for that row;
                        // rows whose request is not persisted also stay null.
                        long lReqId = System.Convert.ToInt32(lRow["RequestID"]);

                        if (lReqId > 0)
                        {


                            BusinessRules.SystemTables.clsEmployeeHolidaysRequest lHolReq = new BusinessRules.SystemTables.clsEmployeeHolidaysRequest(lReqId);

                            if (lHolReq.IsPersisted)
                            {

                                lRow["RequestStatusColumnName"] = lHolReq.RequestStatusType.ToString();

                                if (lHolReq.Manager != null)
                                {
                                    // The manager name is the first name and surname joined by one
                                    // space; a request with no manager gets an empty string, not
                                    // null.
                                    lRow["Manager"] = lHolReq.Manager.Firstname + " " + lHolReq.Manager.Surname;
                                }
                                else
                                {
                                    lRow["Manager"] = "";
                                }
                            }
                        }


                    }
                    catch (InvalidCastException)
                    {
                        //do nothing...
                    }


                }
                return lReturnDT;
            }
            finally
            {
                if (lDBConnection != null)
                {
                    lDBConnection.Close();
                    lDBConnection.Dispose();
                }
            }
        }

        public System.Data.DataTable GetEmployeeHolidays(long employeeID, DateTime fromDate, DateTime toDate, bool bankHolidaysIncluded, int BHReasonId, int holidayReasonId)
        {
            System.Data.DataTable lDTHols = new System.Data.DataTable();

            DataAccess.Common.clsBaseDB db = new DataAccess.Common.clsBaseDB();
            try
            {
                if (bankHolidaysIncluded)
                {
                    // Only holidays wholly inside the window match: start on or after fromDate and
                    // end on or before toDate, with dates written between # marks in the current
                    // culture's short date format and rows sorted by startdate. Both branches
                    // restrict categoryid to holidayReasonId.
                    lDTHols = db.EmployeeHolidays.GetAsDataTable("elasid=" + employeeID + " AND startdate>=#" + fromDate.ToShortDateString() + "# AND enddate<=#" + toDate.ToShortDateString() + "# AND categoryid=" + holidayReasonId, "startdate");
                }
                else //leave space for  the 'AND reasonid','no space after NOT EQUAL' as it relates to the string..pls do not change!
                {
                    // Without bank holidays, rows whose reasonid equals BHReasonId are excluded;
                    // the first branch keeps them.
                    lDTHols = db.EmployeeHolidays.GetAsDataTable("elasid=" + employeeID + " AND startdate>=#" + fromDate.ToShortDateString() + "# AND enddate<=#" + toDate.ToShortDateString() + "# AND reasonid<>" + BHReasonId+" AND categoryid="+holidayReasonId, "startdate");
                }

                // The two extra columns are added only when rows came back, so an empty result has
                // just the data layer's columns, unlike CreateTable.
                if (lDTHols.Rows.Count > 0)
                {

                    //get the req status data from the request ID.
                    lDTHols.Columns.Add("RequestStatusColumnName", typeof(System.String));
                    lDTHols.Columns.Add("Manager", typeof(System.String));

                    foreach (System.Data.DataRow lRow in lDTHols.Rows)
                    {
                        // Rows whose StartDate is not a date, such as a database null, are skipped
                        // and keep null in the added columns.
                        if (lRow["StartDate"] is System.DateTime)
                        {

                            // Here the request is found by employee and start date, not by a
                            // RequestID column as in CreateTable.
                            BusinessRules.SystemTables.clsEmployeeHolidaysRequest lHolReq = new BusinessRules.SystemTables.clsEmployeeHolidaysRequest(employeeID, System.Convert.ToDateTime(lRow["StartDate"]));


                            if (lHolReq.IsPersisted)
                            {
                                lRow["RequestStatusColumnName"] = lHolReq.RequestStatusType.ToString();


                                //get Manager data for this request.
                                if (lHolReq.Manager != null)
                                {
                                    lRow["Manager"] = lHolReq.Manager.Firstname + " " + lHolReq.Manager.Surname;
                                }
                                else
                                {
                                    lRow["Manager"] = String.Empty;
                                }

                            }
                        }
                    }

                }
            }
            finally
            {
                if (db != null)
                {
                    db.Close();
                    db.Dispose();
                }
            }
            return lDTHols;

        }
        #endregion
	}

}
