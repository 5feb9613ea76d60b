/*
 * Builds DataTables of holiday requests and holidays for display, driven by filter properties that
 * callers set before calling a Create method. GetWhere turns the non-zero and non-null filters
 * into one SQL condition joined by AND, and GetOrderBy passes the sort text through. Each Create
 * method sends both to the data layer, adds display columns and fills them row by row. CreateTable
 * and CreateTableRequest read requests; CreatePlannerTable reads holidays, looks up the matching
 * request for each to choose a colour, and drops rows that fall outside a date window or are
 * listed in configuration. Each method opens its own clsBaseDB and closes it in finally.
 */
using System;
using System.Linq;
using System.Data;
using BusinessRules.Common;
using BusinessRules.Employee;
using DataAccess.Authorization;
using DataAccess.Common;
using ResourceManager.Messages;
using SystemSettings;

namespace BusinessRules.SystemTables
{
    /// <summary>
    /// Retrieves sets of employee holiday requests.
    /// </summary>
    public class clsEmployeeHolidaysRequestSet
    {
        #region Declarations

        /// <summary>
        /// Filter on the results by Employee EmployeeId
        /// </summary>
        private long _EmployeeId;

        /// <summary>
        /// A second employee filter. GetWhere writes an elasid= clause for it and another for
        /// _EmployeeId, joined by AND.
        /// </summary>
        private long _EmpId;
        /// <summary>
        /// When non-zero, GetWhere limits results to pending requests this employee may approve,
        /// either as direct manager or through an authorisation group.
        /// </summary>
        private long _AuthorizerId;
        /// <summary>
        /// When non-zero, limits results to pending requests managed by this employee or routed to
        /// the HR first-stage group.
        /// </summary>
        private long _HRId;
        /// <summary>
        /// The clause used to sort the results.
        /// </summary>
        private string _OrderBy;

        /// <summary>
        /// Raw comma-separated id list placed inside elasid IN (...). Only null skips the clause,
        /// so the text must already be a valid SQL list.
        /// </summary>
        private string _EmployeeIds_IN;

        /// <summary>
        /// Second IN list with the same form; if both lists are set, both clauses are kept, joined
        /// by AND.
        /// </summary>
        private string _EmpIds_IN;

        /// <summary>
        /// 0 means no status filter.
        /// </summary>
        private int _RequestStatusTypeId;

        #endregion

        #region Properties
        /// <summary>
        /// Gets the Filter by id
        /// </summary>

        public long EmployeeId
        {
            get { return _EmployeeId; }
            set { _EmployeeId = value; }
        }
        /// <summary>
        /// Gets the Filter by id
        /// </summary>

        public long EmpId
        {
            get { return _EmpId; }
            set { _EmpId = value; }
        }

        public int RequestStatusTypeId
        {
            get { return _RequestStatusTypeId; }
            set { _RequestStatusTypeId = value; }
        }
        public long AuthorizerId
        {
            get { return _AuthorizerId; }
            set { _AuthorizerId = value; }
        }
        public long HRId
        {
            get { return _HRId; }
            set { _HRId = value; }
        }
        public string EmployeeIds_IN
        {
            get { return _EmployeeIds_IN; }
            set { _EmployeeIds_IN = value; }
        }

        public string EmpIds_IN
        {
            get { return _EmpIds_IN; }
            set { _EmpIds_IN = value; }
        }

        /// <summary>
        /// The clause used to sort the results.
        /// </summary>
        public string OrderBy
        {
            get { return _OrderBy; }
            set { _OrderBy = value; }
        }

        /// <summary>
        /// Null and empty both give an empty string, which the data layer then receives as the
        /// order clause.
        /// </summary>
        private string GetOrderBy()
        {
            string strOrderBy = string.Empty;

            if ((_OrderBy != string.Empty) && (_OrderBy != null))
            {
                strOrderBy += _OrderBy;
            }

            return strOrderBy;
        }

        /// <summary>
        /// Clauses are added in a fixed order, each prefixed with AND once something precedes it.
        /// Zero ids and null lists add nothing, so with no filters the result is an empty string.
        /// Example: EmpId 5 and RequestStatusTypeId 2 give elasid=5 AND RequestStatusTypeId=2.
        /// </summary>
        private string GetWhere()
        {
            string strWhere = string.Empty;
            if (EmployeeIds_IN != null)
            {
                if (strWhere.Length > 0)
                {
                    strWhere += " AND ";
                }
                strWhere = strWhere + "elasid IN (" + _EmployeeIds_IN + ")";
            }

            if (EmpIds_IN != null)
            {
                if (strWhere.Length > 0)
                {
                    strWhere += " AND ";
                }
                strWhere = strWhere + "elasid IN (" + _EmpIds_IN + ")";
            }

            if ((!Convert.IsDBNull(_EmpId)) && (_EmpId != 0))
            {
                if (strWhere.Length > 0)
                {
                    strWhere += " AND ";
                }
                strWhere = strWhere + "elasid=" + _EmpId;
            }


            if ((!Convert.IsDBNull(_RequestStatusTypeId)) && (_RequestStatusTypeId != 0))
            {
                if (strWhere.Length > 0)
                {
                    strWhere += " AND ";
                }
                strWhere = strWhere + "RequestStatusTypeId=" + _RequestStatusTypeId;
            }

            if ((!Convert.IsDBNull(_EmployeeId)) && (_EmployeeId != 0))
            {
                if (strWhere.Length > 0)
                {
                    strWhere += " AND ";
                }
                strWhere = strWhere + "elasid=" + _EmployeeId;
            }

            if ((!Convert.IsDBNull(_AuthorizerId)) && (_AuthorizerId != 0))
            {
                if (strWhere.Length > 0)
                {
                    strWhere += " AND ";
                }
                // Forces the pending status, then opens a parenthesised OR group starting with
                // ManagerId. With AuthorizerId 7 and a group list such as 3,4, the text becomes
                // RequestStatusTypeId=<pending> AND ( ManagerId=7 OR AuthorizationGroupsId IN
                // (3,4) ). If RequestStatusTypeId is also set, both status tests are kept.
                strWhere = strWhere + "RequestStatusTypeId=" + (int)clsRequestStatusType.Values.Pending;

                strWhere += " AND ";
                strWhere += " ( ";
                strWhere = strWhere + "ManagerId=" + _AuthorizerId;

                clsAuthorizationGroupsSet grpGroup = new clsAuthorizationGroupsSet();
                grpGroup.EmployeeId = _AuthorizerId;
                string grpString = grpGroup.CreateList();

                // An employee in no authorisation group gets only the ManagerId test inside the
                // parentheses.
                if (grpString.Length > 0)
                {
                    strWhere += " OR ";
                    strWhere = strWhere + "AuthorizationGroupsId IN (" + grpString + ")";
                }

                strWhere += " ) ";
            }

            if ((!Convert.IsDBNull(_HRId)) && (_HRId != 0))
            {
                if (strWhere.Length > 0)
                {
                    strWhere += " AND ";
                }
                // Uses the same pending restriction, but matches the single HR first-stage group
                // rather than the HR employee's own groups. That group's Id comes from
                // constructing clsAuthorizationGroups from MSG.HR_FIRST_STAGE on each call.
                strWhere = strWhere + "RequestStatusTypeId=" + (int)clsRequestStatusType.Values.Pending;

                strWhere += " AND ";
                strWhere += " ( ";
                strWhere = strWhere + "ManagerId=" + _HRId;
                strWhere += " OR ";
                strWhere += "AuthorizationGroupsId = " + new clsAuthorizationGroups(MSG.HR_FIRST_STAGE).Id + " ";

                strWhere += " ) ";
            }

            return strWhere;
        }

        #endregion

        #region Resultset Methods

        /// <summary>
        /// Loads requests matching the filters and adds a combined label per row: full name, status
        /// in parentheses, then start and end dates, for example Name ( Pending ) start - end. Rows
        /// whose employee is not found get an empty label and no status text.
        /// </summary>
        public DataTable CreateTable()
        {
            clsBaseDB dba = new clsBaseDB();
            try
            {
                DataTable myDataTable = dba.EmployeeHolidaysRequest.GetAsDataTable(GetWhere(), GetOrderBy());

                myDataTable.Columns.Add("EmployeeFullNameColumnName", typeof(string));
                myDataTable.Columns.Add("RequestStatusTypeColumnName", typeof(string));
                myDataTable.Columns.Add("EndDateColumnName", typeof(DateTime));

                foreach (DataRow dr in myDataTable.Rows)
                {
                    //------------------ Employee holidays
                    clsEmployeeHolidays classHolidaysEmployee = new clsEmployeeHolidays((int)dr["EmployeeId"], Convert.ToDateTime(dr["StartDate"]));

                    // The end date comes from the matching clsEmployeeHolidays record, looked up
                    // by employee and start date, not from the request row. It is stored one day
                    // later, so an end on the 10th is held as the 11th.
                    if (classHolidaysEmployee.IsPersisted)
                    {
                        dr["EndDateColumnName"] = Convert.ToDateTime(classHolidaysEmployee.EndDate).AddDays(1);
                    }
                    //------------------ Employee name
                    BusinessRules.Employee.clsEmployee employee = new BusinessRules.Employee.clsEmployee((int)dr["EmployeeId"]);

                    string sEmployeeName;
                    string sRequestStatusType;
                    string sStartDate;
                    string sEndDate;

                    // Status and date text are built only for employees that exist.
                    if (employee.IsPersisted)
                    {
                        sEmployeeName = employee.FullName;
                        //---------------------- Request status type
                        sRequestStatusType = string.Empty;

                        if (dr["RequestStatusTypeId"] != DBNull.Value)
                        {
                            sRequestStatusType = new clsRequestStatusType((int)dr["RequestStatusTypeId"]).ToString();
                            dr["RequestStatusTypeColumnName"] = sRequestStatusType;
                        }
                        //---------------------- Start Date
                        sStartDate = string.Empty;

                        if (dr["StartDate"] != DBNull.Value)
                        {
                            DateTime myDate;
                            myDate = Convert.ToDateTime(dr["StartDate"]);
                            sStartDate = myDate.ToShortDateString();
                        }
                        //---------------------- End Date
                        sEndDate = string.Empty;
                        // Subtracting the day added above restores the real last day for display,
                        // so the 11th shows as the 10th. With no matching holiday record the
                        // column is DBNull and the end date text stays empty.
                        if (dr["EndDateColumnName"] != DBNull.Value)
                        {
                            DateTime myDate;
                            myDate = Convert.ToDateTime(dr["EndDateColumnName"]).AddDays(-1);
                            sEndDate = myDate.ToShortDateString();
                        }
                        //---------------------- Response

                        dr["EmployeeFullNameColumnName"] = sEmployeeName + " ( " + sRequestStatusType + " ) " + sStartDate +
                             " - "
                            + sEndDate;

                    }
                    else
                    {
                        dr["EmployeeFullNameColumnName"] = string.Empty;
                    }
                }

                return myDataTable;
            }
            finally
            {
                if (dba != null)
                {
                    dba.Close();
                    dba.Dispose();
                }
            }
        }

        /// <summary>
        /// Loads requests matching the filters for the request screens. It fills the status, the
        /// employee's full name and, when two-stage authorisation is configured, the stage a
        /// request has reached.
        /// </summary>
        public DataTable CreateTableRequest()
        {
            clsBaseDB dba = new clsBaseDB();
            try
            {
                DataTable myDataTable = dba.EmployeeHolidaysRequest.GetAsDataTable(GetWhere(), GetOrderBy());

                myDataTable.Columns.Add("RequestStatusTypeColumnName", typeof(string));
                myDataTable.Columns.Add("EmployeeFullNameColumnName", typeof(string));
                myDataTable.Columns.Add("StartDateColumnName", typeof(DateTime));
                myDataTable.Columns.Add("EndDateColumnName", typeof(DateTime));
                myDataTable.Columns.Add("AuthorisationRequestStage", typeof(string));

                foreach (DataRow dr in myDataTable.Rows)
                {
                    // With two-stage authorisation on, a request whose group is the HR first-stage
                    // group is labelled HR_FIRST_STAGE, and every other request, including one
                    // with a null group, is labelled SECOND_STAGE. With it off, the stage column
                    // stays DBNull.
                    if (clsAppConfig.TwoStageHolidayProcessAuthorization)
                    {
                        //if the record passed down the process from HR first stage to second stage
                        if (dr["AuthorizationGroupsId"] != DBNull.Value && Convert.ToInt32(dr["AuthorizationGroupsId"]) == (new clsAuthorizationGroups(MSG.HR_FIRST_STAGE).Id))
                        {
                            dr["AuthorisationRequestStage"] = MSG.HR_FIRST_STAGE;
                        }
                        else
                        {
                            dr["AuthorisationRequestStage"] = MSG.SECOND_STAGE;
                        }                        
                    }

                    BusinessRules.Employee.clsEmployee employee = new BusinessRules.Employee.clsEmployee((int)dr["EmployeeId"]);

                    string sEmployeeName;
                    string sRequestStatusType;
                    string sStartDate;
                    string sEndDate;

                    // Unlike CreateTable, only the name goes into the label here. The status
                    // column is filled only when the employee exists and the status id is not
                    // null.
                    if (employee.IsPersisted)
                    {
                        sEmployeeName = employee.FullName;
                        //---------------------- Request status type
                        sRequestStatusType = string.Empty;
                        if (dr["RequestStatusTypeId"] != DBNull.Value)
                        {
                            sRequestStatusType = new clsRequestStatusType((int)dr["RequestStatusTypeId"]).ToString();
                            dr["RequestStatusTypeColumnName"] = sRequestStatusType;
                        }
                        //---------------------- Start Date
                        sStartDate = string.Empty;

                        if (dr["StartDate"] != DBNull.Value)
                        {
                            DateTime myDate;
                            myDate = Convert.ToDateTime(dr["StartDate"]);
                            sStartDate = myDate.ToShortDateString();
                        }
                        //---------------------- End Date
                        sEndDate = string.Empty;
                        if (dr["EndDate"] != DBNull.Value)
                        {
                            DateTime myDate;
                            myDate = Convert.ToDateTime(dr["EndDate"]);
                            sEndDate = myDate.ToShortDateString();
                        }
                        //---------------------- Response
                        dr["EmployeeFullNameColumnName"] = sEmployeeName;
                    }
                    else
                    {
                        dr["EmployeeFullNameColumnName"] = string.Empty;
                    }
                }

                return myDataTable;
            }
            finally
            {
                if (dba != null)
                {
                    dba.Close();
                    dba.Dispose();
                }
            }
        }

        /// <summary>
        /// Returns true when the holiday note exactly equals one of the comma-separated entries in
        /// IgnoreHolidaysOnPlanner. Entries are trimmed but the note is not, so with the setting
        /// "A, B" a note of "B" matches and " B" does not. An empty note or an empty setting gives
        /// false.
        /// </summary>
        private bool ValidateHoliday(string InHoliday)
        {
            if (InHoliday == string.Empty)
                return false;

            if (clsAppConfig.IgnoreHolidaysOnPlanner == string.Empty)
                return false;

            string[] strOptions = clsAppConfig.IgnoreHolidaysOnPlanner.Split(',');
            foreach (string str in strOptions)
            {
                if (str.Trim() == InHoliday)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Creates a table of employee holidays for the planner, limited to the given date range
        /// </summary>
        /// <param name="startDt">start of the date range</param>
        /// <param name="endDt">end of the date range</param>
        /// <returns>data table</returns>
        /// 
        /// Notes - for planner validations added start and end dates so dependant on date range start/end user input
        /// 
        public DataTable CreatePlannerTable(DateTime startDt, DateTime endDt)
        {
            // Reads holidays rather than requests, applying the same GetWhere filters, which refer
            // to the elasid column. Rows whose note is on the ignore list, or whose dates miss the
            // startDt to endDt window, are deleted; the rest are coloured and labelled.
            clsBaseDB dba = new clsBaseDB();

            try
            {
                // Get the planner structure
                DataTable myDataTable = dba.EmployeeHolidays.GetAsDataTable(GetWhere(), GetOrderBy());

                myDataTable.Columns.Add("Surname", typeof(string));
                myDataTable.Columns.Add("forename", typeof(string));
                myDataTable.Columns.Add("AbsenceColumnName", typeof(int));
                myDataTable.Columns.Add("ReasonColumnName", typeof(int));
                myDataTable.Columns.Add("DurationColumnName", typeof(double));
                myDataTable.Columns.Add("EmployeeFullNameColumnName", typeof(string));
                myDataTable.Columns.Add("RequestStatusTypeColumnName", typeof(string));
                myDataTable.Columns.Add("StartDateColumnName", typeof(DateTime));
                myDataTable.Columns.Add("EndDateColumnName", typeof(DateTime));
                myDataTable.Columns.Add("Color", typeof(string));

                foreach (DataRow dr in myDataTable.Rows)
                {
                    if (dr["notes"] != DBNull.Value && ValidateHoliday((string)dr["notes"]))
                    {
                        // An ignored holiday is deleted from the table and gets none of the added
                        // columns filled.
                        dr.Delete();
                    }
                    else
                    {
                        dr["AbsenceColumnName"] = Convert.ToInt32(dr["categoryID"]);

                        // Finds the request for the same employee whose start is on or after this
                        // holiday's start; its status decides the colour.
                        clsEmployeeHolidaysRequest empRequest = new clsEmployeeHolidaysRequest((int)dr["elasid"], Convert.ToDateTime(dr["StartDate"]));

                        string strRequestStatus;
                        strRequestStatus = string.Empty;


                        // A holiday with no request row is shown in the authorised colour. A
                        // request whose status is not one of the four handled below leaves Color
                        // DBNull.
                        if (empRequest.IsPersisted)
                        {
                            if (empRequest.RequestStatusType != null)
                            {
                                strRequestStatus = empRequest.RequestStatusType.ToString();

                                // Status names are compared as text against the enum names. Each
                                // status uses its configured colour or, when that setting is
                                // empty, a fixed default: Silver for authorised, Yellow for
                                // cancelled, White for pending, Red for rejected.
                                if (strRequestStatus == clsRequestStatusType.Values.Authorised.ToString())
                                {
                                    if (clsAppConfig.RequestStatusAuthorisedColor == string.Empty)
                                    {
                                        dr["Color"] = "Silver";
                                    }
                                    else
                                    {
                                        dr["Color"] = clsAppConfig.RequestStatusAuthorisedColor;
                                    }
                                }

                                if (strRequestStatus == clsRequestStatusType.Values.Cancelled.ToString())
                                {
                                    if (clsAppConfig.RequestStatusCancelledColor == string.Empty)
                                    {
                                        dr["Color"] = "Yellow";
                                    }
                                    else
                                    {
                                        dr["Color"] = clsAppConfig.RequestStatusCancelledColor;
                                    }
                                }
                                if (strRequestStatus == clsRequestStatusType.Values.Pending.ToString())
                                {
                                    if (clsAppConfig.RequestStatusPendingColor == string.Empty)
                                    {
                                        dr["Color"] = "White";
                                    }
                                    else
                                    {
                                        dr["Color"] = clsAppConfig.RequestStatusPendingColor;
                                    }
                                }
                                if (strRequestStatus == clsRequestStatusType.Values.Rejected.ToString())
                                {
                                    if (clsAppConfig.RequestStatusRejectedColor == string.Empty)
                                    {
                                        dr["Color"] = "Red";
                                    }
                                    else
                                    {
                                        dr["Color"] = clsAppConfig.RequestStatusRejectedColor;
                                    }
                                }
                            }
                            else
                            {
                                strRequestStatus = string.Empty;
                            }
                        }
                        else
                        {
                            strRequestStatus = string.Empty;

                            if (clsAppConfig.RequestStatusAuthorisedColor == string.Empty)
                            {
                                dr["Color"] = "Silver";
                            }
                            else
                            {
                                dr["Color"] = clsAppConfig.RequestStatusAuthorisedColor;
                            }
                        }

                        // An open-ended holiday is drawn from its start to yesterday, computed
                        // from the current clock on each call.
                        if (dr["EndDate"] == DBNull.Value)
                        {
                            dr["StartDateColumnName"] = Convert.ToDateTime(dr["StartDate"]);
                            dr["EndDateColumnName"] = Convert.ToDateTime(System.DateTime.Now).AddDays(-1);
                        }
                        else
                        {
                            // Dates stored in reverse order are swapped, with the start moved one
                            // day past the earlier date. For example, StartDate the 12th and
                            // EndDate the 10th give a drawn start of the 11th and a drawn end of
                            // the 12th.
                            if (Convert.ToDateTime(dr["StartDate"]) > Convert.ToDateTime(dr["EndDate"]))
                            {
                                dr["EndDateColumnName"] = Convert.ToDateTime(dr["StartDate"]);
                                dr["StartDateColumnName"] = Convert.ToDateTime(dr["EndDate"]).AddDays(1);
                            }
                            else
                            {
                                // Normal case: the drawn end is one day after EndDate, so a
                                // holiday from the 5th to the 6th is drawn to the 7th.
                                dr["StartDateColumnName"] = Convert.ToDateTime(dr["StartDate"]);
                                dr["EndDateColumnName"] = Convert.ToDateTime(dr["EndDate"]).AddDays(1);
                            }
                        }

                        DateTime startDate;
                        DateTime endDate;

                        startDate = Convert.ToDateTime(dr["StartDateColumnName"]).Date;
                        endDate = Convert.ToDateTime(dr["EndDateColumnName"]).Date;

                        // Keeps any row whose drawn span touches the window, comparing dates only.
                        // Because the drawn end is one day later than EndDate, a holiday ending
                        // the day before startDt has an end equal to startDt and is kept.
                        if (endDate < startDt.Date || startDate > endDt.Date)
                        {
                            dr.Delete();
                        }
                        else
                        {
                            // Duration is copied from durationdays as stored, not computed from
                            // the dates.
                            dr["DurationColumnName"] = dr["durationdays"];

                            BusinessRules.Employee.clsEmployee employee = new BusinessRules.Employee.clsEmployee((int)dr["elasid"]);

                            string sEmployeeName;

                            if (employee.IsPersisted)
                            {

                                sEmployeeName = employee.FullName;

                                // The status is wrapped in parentheses only when present, so the
                                // label reads Name ( Pending ) start - end (1.50), or Name
                                // followed directly by the dates when there is no request.
                                if (strRequestStatus.Length > 0)
                                {
                                    strRequestStatus = "( " + strRequestStatus + " )";
                                }

                                dr["forename"] = employee.Firstname;
                                dr["Surname"] = employee.Surname;

                                if (dr["EndDate"] == DBNull.Value)
                                {
                                    // The label uses the real stored dates, not the shifted drawn
                                    // ones. An open end shows as yesterday, and the duration is
                                    // printed with two decimals, so 1.5 appears as 1.50.
                                    dr["EmployeeFullNameColumnName"] = string.Format("{0} {1} {2} - {3} ({4})"
                                                                                    , sEmployeeName
                                                                                    , strRequestStatus
                                                                                    , clsFormatting.FormatDate(Convert.ToDateTime(dr["StartDate"]))
                                                                                    , clsFormatting.FormatDate(Convert.ToDateTime(System.DateTime.Now).AddDays(-1))
                                                                                    , decimal.Parse(dr["DurationColumnName"].ToString()).ToString("N2"));
                                }
                                else
                                {
                                    dr["EmployeeFullNameColumnName"] = string.Format("{0} {1} {2} - {3} ({4})"
                                                                                    , sEmployeeName
                                                                                    , strRequestStatus
                                                                                    , clsFormatting.FormatDate(Convert.ToDateTime(dr["StartDate"]))
                                                                                    , clsFormatting.FormatDate(Convert.ToDateTime(dr["EndDate"]))
                                                                                    , decimal.Parse(dr["DurationColumnName"].ToString()).ToString("N2"));
                                }


                            }
                            else
                            {
                                // A missing employee gets MSG.UNKNOWN as the label and leaves
                                // forename and Surname empty.
                                dr["EmployeeFullNameColumnName"] = MSG.UNKNOWN;
                            }
                        }
                    }
                }
                return myDataTable;
            }
            finally
            {
                if (dba != null)
                {
                    dba.Close();
                    dba.Dispose();
                }
            }
        }

        #endregion

    }
}
