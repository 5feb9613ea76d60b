using System;
using System.Data;
using System.Globalization;
using DataAccess.Common;

namespace DataAccess.Employee
{
    /// <summary>
    /// DataAccess Layer class for the Manager Dashboard module.
    /// </summary>
    public class clsDashboardDB : clsBaseDB
    {
        #region Methods

        /// <summary>
        /// Get holidays for Holiday tab within management portal dashboard
        /// </summary>
        /// <param name="managerId">Manager's Id</param>
        /// <param name="startDt">From date on the dashboard</param>
        /// <param name="endDt">To date on the dashboard</param>
        /// <param name="showHierarchy">Direct reports only = false or Full hierarchy = true</param>
        /// <param name="reportingEmpIds">List of employee Ids in full hierarchy</param>
        /// <param name="holidayReasonID">Main absence reason Id</param>
        /// <param name="bankHolidayReasonID">Bank absence reason Id</param>
        /// <param name="bankHolidaysIncluded">Whether bank holidays are to be included in the results.</param>
        /// <returns>DataTable with rows of absence holidays for employee's attendance start date until attendance end date</returns>        
        public DataTable GetHolidays(long managerId, DateTime startDt, DateTime endDt, bool showHierarchy, string reportingEmpIds, 
            long holidayReasonID, long bankHolidayReasonID, bool bankHolidaysIncluded)
        {
            string safeSqlStatement =
                "SELECT Emp.Forename, Emp.Surname, Emp.OtherNames, EmpJob.DepartmentID, EmpJob.LocationID, \r\n" +
                "                EmpAttendance.StartDate, EmpAttendance.EndDate, EmpAttendance.DurationDays, EmpAttendance.ReasonID\r\n" +
                "                FROM Employee Emp, EmployeeAttendance EmpAttendance, EmployeeJob EmpJob\r\n" +
                "                WHERE Emp.id = EmpJob.calrinixID AND Emp.id = EmpAttendance.calrinixID AND Emp.id = EmpJob.calrinixID ";

            // Direct reports mode adds two positional placeholders, matched in order by the two
            // managerId parameters added below.
            if (!showHierarchy)
            {
                safeSqlStatement += " AND ([Emp].[id]=? OR [ReportsTo] = ?) ";
            }
            else
            {
                // A comma is added only when the list already has items, so an empty hierarchy
                // still yields a valid list holding just the manager.
                if (reportingEmpIds != "")
                {
                    reportingEmpIds = reportingEmpIds + ",";
                }

                // The manager is always appended, quoted, so the IN list is never empty and the
                // manager's own rows are included. For example "12, 15" becomes "12, 15,'7'" for
                // manager 7.
                reportingEmpIds = reportingEmpIds + "'" + managerId + "'";
                // ToSqlList rewrites each item as a plain integer or a quoted literal before it is
                // spliced into the SQL text.
                safeSqlStatement += string.Format(" AND [Emp].[employeeID] IN ( {0} ) ", ToSqlList(reportingEmpIds));
            }

            safeSqlStatement +=
                "AND EmpAttendance.CategoryID = ? AND [EmpAttendance].[StartDate] >= ? AND [EmpAttendance].[EndDate] <= ? ORDER BY Surname, Forename, [EmpAttendance].[StartDate]";

            IDbCommand dbCommand = this.CreateCommand(safeSqlStatement);

            // Parameters are positional, so their order must follow the placeholders: the two
            // manager ids first, then category, start date and end date.
            if (!showHierarchy)
            {
                this.AddParameter(dbCommand, "ReportsTo", DbType.Int32, managerId);
                this.AddParameter(dbCommand, "ReportsTo", DbType.Int32, managerId);
            }
            // The first placeholder after the scope filter is CategoryID, so the reason id is
            // bound to the category column.
            this.AddParameter(dbCommand, "HolidayReasonID", DbType.Int32, holidayReasonID);
            // The date is passed as a DateTime value with its time part removed.
            this.AddParameter(dbCommand, "StartDate", DbType.DateTime, startDt.Date);
            this.AddParameter(dbCommand, "EndDate", DbType.DateTime, endDt.Date);
            
            
            return this.CreateDataTable(dbCommand);
        }

        /// <summary>
        /// Get absence for Absence tab within management portal dashboard
        /// </summary>
        /// <param name="managerId">Manager's Id</param>
        /// <param name="startDt">From date on the dashboard</param>
        /// <param name="endDt">To date on the dashboard</param>
        /// <param name="showHierarchy">Direct reports only = false or Full hierarchy = true</param>
        /// <param name="reportingEmpIds">List of employee Ids in full hierarchy</param>
        /// <param name="absenceReasonID">Main absence reason Id</param>
        /// <returns>DataTable with rows of absence holidays for employee's attendance start date until attendance end date</returns>        
        public DataTable GetAbsence(long managerId, DateTime startDt, DateTime endDt, bool showHierarchy, string reportingEmpIds, long absenceReasonID)
        {
            string safeSqlStatement =
                "SELECT Emp.Forename, Emp.Surname, Emp.OtherNames, EmpJob.DepartmentID, EmpJob.LocationID, \r\n" +
                "                EmpAttendance.StartDate, EmpAttendance.EndDate, EmpAttendance.DurationDays, EmpAttendance.ReasonID\r\n" +
                "                FROM Employee Emp, EmployeeAttendance EmpAttendance, EmployeeJob EmpJob \r\n" +
                "                WHERE Emp.id = EmpJob.calrinixID AND Emp.id = EmpAttendance.calrinixID AND Emp.id = EmpJob.calrinixID ";

            if (!showHierarchy)
            {
                safeSqlStatement += " AND ([Emp].[id]=? OR [ReportsTo] = ?) ";
            }
            else
            {
                // As in GetHolidays, a separator is added only when the list is non-empty, so the
                // manager id always closes the list.
                if (reportingEmpIds != "")
                {
                    reportingEmpIds = reportingEmpIds + ",";
                }

                reportingEmpIds = reportingEmpIds + "'" + managerId + "'";

                safeSqlStatement += string.Format(" AND [Emp].[employeeID] IN ( {0} ) ", ToSqlList(reportingEmpIds));
            }

            safeSqlStatement +=
                "AND EmpAttendance.CategoryID = ? AND [EmpAttendance].[StartDate] >= ? AND [EmpAttendance].[EndDate] <= ? ORDER BY Surname, Forename, [EmpAttendance].[StartDate]";

            IDbCommand dbCommand = this.CreateCommand(safeSqlStatement);

            // These two bindings fill the id and ReportsTo placeholders and must stay ahead of the
            // category and date parameters.
            if (!showHierarchy)
            {
                this.AddParameter(dbCommand, "ReportsTo", DbType.Int32, managerId);
                this.AddParameter(dbCommand, "ReportsTo", DbType.Int32, managerId);
            }
            this.AddParameter(dbCommand, "AbsenceReasonID", DbType.Int32, absenceReasonID);
            this.AddParameter(dbCommand, "StartDate", DbType.DateTime, startDt.Date);
            this.AddParameter(dbCommand, "EndDate", DbType.DateTime, endDt.Date);

            return this.CreateDataTable(dbCommand);
        }

        /// <summary>
        /// Get courses for Course tab within management portal dashboard
        /// </summary>
        /// <param name="managerId">Manager's Id</param>
        /// <param name="startDt">From date on the dashboard</param>
        /// <param name="endDt">To date on the dashboard</param>
        /// <param name="showHierarchy">Direct reports only = false or Full hierarchy = true</param>
        /// <param name="reportingEmpIds">List of employee Ids in full hierarchy</param>
        /// <returns>DataTable with rows of courses from employee's start date until end date</returns>        
        public DataTable GetCourses(long managerId, DateTime startDt, DateTime endDt, bool showHierarchy, string reportingEmpIds)
        {
            string safeSqlStatement =
                "SELECT DISTINCT [Emp].[Forename], [Emp].[Surname], [Emp].[OtherNames],                     \r\n" +
                "                    [EmpTraining].[CourseID], [EmpTraining].[StartDate], [EmpTraining].[EndDate], [EmpTraining].[Duration]\r\n" +
                "\t\t\t\t\tFROM EmployeeTraining EmpTraining, Employee Emp\r\n" +
                "                    WHERE EmpTraining.CalrinixID = Emp.id ";

            if (!showHierarchy)
            {
                // This mode matches the manager's own training rows and those of direct reports
                // (employees whose job row reports to the manager), through positional '?' marks,
                // as does the date filter below.
                safeSqlStatement +=
                    "AND ([EmpTraining].[calrinixID]=? OR [EmpTraining].[calrinixID] IN (SELECT [calrinixID] FROM [EmployeeJob] WHERE [ReportsTo] = ?)) ";
            }
            else
            {
                if (reportingEmpIds != "")
                {
                    reportingEmpIds = reportingEmpIds + ",";
                }

                // Here the ids, including the manager id, are compared with
                // EmpTraining.calrinixID, not with Employee.employeeID as in the other tabs.
                reportingEmpIds = reportingEmpIds + managerId;
                
                safeSqlStatement +=
                    string.Format("AND [EmpTraining].[calrinixID] IN ( {0} ) ", ToSqlList(reportingEmpIds));
            }

            safeSqlStatement +=
                "AND [EmpTraining].[StartDate] >= ? AND [EmpTraining].[EndDate] <= ?\r\n" +
				"\t\t\t\t\tORDER BY [Surname], [Forename]";

            IDbCommand dbCommand = this.CreateCommand(safeSqlStatement);

            // Only the direct mode has manager placeholders, so the hierarchy mode binds just the
            // two dates.
            if (!showHierarchy)
            {
                this.AddParameter(dbCommand, "ReportsTo", DbType.Int32, managerId);
                this.AddParameter(dbCommand, "ReportsTo", DbType.Int32, managerId);
            }
            this.AddParameter(dbCommand, "StartDate", DbType.DateTime, startDt.Date);
            this.AddParameter(dbCommand, "EndDate", DbType.DateTime, endDt.Date);

            return this.CreateDataTable(dbCommand);
        }

        /// <summary>
        /// Rebuilds a comma-separated id list for an IN clause. Integers are emitted in invariant
        /// form. Other items lose one pair of outer quotes, have embedded quotes doubled, and are
        /// re-quoted. For example " 5,'ab',x'y" becomes "5,'ab','x''y'". An empty string becomes
        /// "''".
        /// </summary>
        private static string ToSqlList(string ids)
        {
            string[] items = ids.Split(',');
            for (int i = 0; i < items.Length; i++)
            {
                string item = items[i].Trim();
                long number;
                // Invariant culture keeps parsing and output independent of the server locale, and
                // it allows a leading sign.
                if (long.TryParse(item, NumberStyles.Integer, CultureInfo.InvariantCulture, out number))
                {
                    items[i] = number.ToString(CultureInfo.InvariantCulture);
                }
                else
                {
                    // The length check stops a lone "'" from being read as both opening and
                    // closing quote.
                    if (item.Length >= 2 && item.StartsWith("'") && item.EndsWith("'"))
                    {
                        item = item.Substring(1, item.Length - 2);
                    }
                    items[i] = "'" + item.Replace("'", "''") + "'";
                }
            }
            return string.Join(",", items);
        }
        #endregion
    }
}
