using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;

namespace DataAccess.Employee
{
    public class clsEmployeeAbsenceDB : clsEmployeeAbsenceDB_Base
    {
        internal clsEmployeeAbsenceDB(DataAccess.Common.clsBaseDB db) : base(db) { }

        /// <summary>
        /// Select All Absence data 
        /// between 2 Dates * Only in Current Entitlement Year

        /// Ej: 
        /// Year 2005: Dec/21/2005 - Dec/20/2006 => it Means Absence Data Between Dec/21/2005 to Dec/20/2006.

        /// requirements:  EMPLOYEE: 10552              
        ///                FROM Date: Jan/1/2006     To Date :  Dec/31/2006 
        ///           
        ///                The Program Select the Year that's inside Dates (year 2006) and Shows EntitlementDates from year 2006.

        ///                Dec/21/2005 2006 Entitlement Dates  * ONLY THE DATES
        ///                -----------x---------------
        ///                       Jan/1/2006     To Date :  Dec/31/2006 

        /// Year 2007: Dec/21/2006 - Dec/20/2007. => it Means Absence Data Between Dec/21/2006 to Dec/20/2007 

        /// requirements:  EMPLOYEE: 10552              
        ///                FROM Date: Dec/20/2006     To Date :  Dec/30/2008.
        /// 
        ///                The Program SELECT ONLY YEAR 2007 but EntitlementDates from 2007 and 2008(required TO DATE on criteria)                 

        ///  Dec/21/2006 2007 Entitlement Dates 
        ///  Dec/21/2007 2008 Entitlement Dates(required TO DATE on criteria)
        ///  ----------xxxxxxxxxxxx-----------
        ///  Dec/20/2006 From Date
        /// </summary>
        /// <param name="empId">Employee Id</param>
        /// <param name="fromDt">Date From</param>
        /// <param name="toDt">Date For</param>
        /// <param name="absenceReasonID">Absence Row Id</param>
        /// <returns>DataTable</returns>
        public DataTable GetAbsences(long empId, DateTime fromDt, DateTime toDt, long absenceReasonID)
        {
            string sql = " SELECT " +
                         " * FROM [employeeAttendance] " +
                         " WHERE " +
                         " [calrinixID] = ? " +
                         " AND " +
                         " (StartDate IS NOT NULL AND startDate >= ?) " +
                         " AND " +
                         " ( (EndDate IS NOT NULL AND endDate <= ?) OR endDate IS NULL) " +
                         " AND " +
                         " CategoryID = ? " +
                         " ORDER BY " +
                         " startDate ASC ";

            // The placeholders are positional, so the parameters must be added in the same order
            // as the question marks appear: employee, from date, to date, category.
            var dbCmd = Database.CreateCommand(sql);

            // The value passed as absenceReasonID is the one matched against CategoryID in the
            // query.
            Database.AddParameter(dbCmd, EmpidColumnName, DbType.Int32, empId);
            Database.AddParameter(dbCmd, DatefromColumnName, DbType.DateTime, fromDt);
            Database.AddParameter(dbCmd, DatetoColumnName, DbType.DateTime, toDt);
            Database.AddParameter(dbCmd, "ReasonId", DbType.Int32, absenceReasonID);

            return Database.CreateDataTable(dbCmd);
        }

        /// <summary>
        ///  Select All Absence data between Dates
        /// </summary>
        /// <param name="empIds">comma separated employee Identifications</param>
        /// <param name="startDt">Start Date</param>
        /// <param name="endDt">End Date</param>
        /// <param name="absenceReasonID">Absence Reason ID</param>
        /// <returns>DataTable Containing Info</returns>
        public DataTable CreatePlanner(string empIds, DateTime startDt, DateTime endDt, long absenceReasonID)
        {
            // Moves the end to midnight of the following day, so an absence starting at any time
            // on the requested last day still passes "startDate < ?". For example, an end of 31
            // Jan 15:00 becomes 1 Feb 00:00.
            endDt = endDt.Date.AddDays(1);

            string sql = @"SELECT calrinixID, startDate, endDate, categoryID, reasonID, durationDays, notes
                            FROM employeeAttendance 
                            WHERE startDate < ? and endDate >= ? AND
                            CategoryID = ?";

            // Both "-1" and an empty or null list mean no employee filter, so every employee's
            // rows in the category are returned.
            if (empIds != "-1" && !string.IsNullOrEmpty(empIds))
            {
                // The ids are written into the SQL text rather than bound as parameters, so they
                // go through ToSafeIdList first and only whole numbers reach the query.
                sql += " AND	[calrinixID] IN (" + ToSafeIdList(empIds) + ") ";
            }

            var dbCmd = Database.CreateCommand(sql);

            // Positional binding: the first placeholder is the upper bound on startDate and the
            // second is the lower bound on endDate. Together these select absences that overlap
            // the range rather than lie inside it, and rows with a null endDate never match.
            Database.AddParameter(dbCmd, "dateto", DbType.DateTime, endDt);
            Database.AddParameter(dbCmd, "datefrom", DbType.DateTime, startDt);
            Database.AddParameter(dbCmd, "categoryID", DbType.Int32, absenceReasonID);

            return Database.CreateDataTable(dbCmd);
        }

        /// <summary>
        /// Keeps only the numeric ids of a comma separated list.
        /// </summary>
        private static string ToSafeIdList(string ids)
        {
            // Entries that do not parse as a long are dropped. For example, "12, x ,7" gives
            // "12,7", and " 5 " is kept as "5" after trimming.
            var safeIds = new List<string>();
            foreach (string item in ids.Split(','))
            {
                long id;
                if (long.TryParse(item.Trim(), out id))
                    safeIds.Add(id.ToString());
            }
            // If nothing parses, "NULL" is returned, giving "IN (NULL)". That matches no rows
            // instead of producing invalid SQL from "IN ()".
            return safeIds.Count > 0 ? string.Join(",", safeIds) : "NULL";
        }
    }
}
