/*
 * Gives a dashboard its holiday, absence and course rows for one user over a date range. Each
 * method turns the user id into an employee id through clsUser, then hands the range and filters
 * to clsDashboardDB and returns its DataTable. Reporting ids are built only when
 * clsAppConfig.ShowEntireHierarchy is on, and that same flag goes to the data layer with them.
 */
using System;
using DataAccess.Employee;
using System.Data;

using SystemSettings;

using BusinessRules.Common;

namespace BusinessRules.Employee
{
    public class clsDashboard : clsBusinessBase
    {
        /// <summary>
        /// The reason ids and bankHolidaysIncluded go to the data layer unchanged; departmentID is
        /// used only to narrow the reporting ids.
        /// </summary>
        public static DataTable GetHolidays(long userId, DateTime startDt, DateTime endDt, long holidayReasonID, long bankHolidayReasonID, bool bankHolidaysIncluded, long departmentID)
        {
            clsDashboardDB vDb = new clsDashboardDB();
            BusinessRules.IUsers.clsUser vUser = new BusinessRules.IUsers.clsUser(userId);
            long employeeId = vUser.Employee.Id;

            // An empty string is what the data layer gets whenever the hierarchy setting is off.
            string vReportingIDs = "";
            if (clsAppConfig.ShowEntireHierarchy)
            {
                vReportingIDs = BusinessRules.IUsers.clsUser.GetReportingIds(vUser, departmentID);
            }

            return vDb.GetHolidays(employeeId, startDt, endDt, clsAppConfig.ShowEntireHierarchy, vReportingIDs, holidayReasonID, bankHolidayReasonID, bankHolidaysIncluded);
        }

        /// <summary>
        /// Works the same way as GetHolidays, with one absence reason id and no bank holiday
        /// options.
        /// </summary>
        public static DataTable GetAbsence(long userId, DateTime startDt, DateTime endDt, long absenceReasonID, long departmentID)
        {
            clsDashboardDB vDb = new clsDashboardDB();
            BusinessRules.IUsers.clsUser vUser = new BusinessRules.IUsers.clsUser(userId);
            long employeeId = vUser.Employee.Id;

            string vReportingIDs = "";
            if (clsAppConfig.ShowEntireHierarchy)
            {
                vReportingIDs = BusinessRules.IUsers.clsUser.GetReportingIds(vUser, departmentID);
            }
            return vDb.GetAbsence(employeeId, startDt, endDt, clsAppConfig.ShowEntireHierarchy, vReportingIDs, absenceReasonID);
        }

        /// <summary>
        /// Works the same way as GetHolidays, with no reason filter.
        /// </summary>
        public static DataTable GetCourses(long userId, DateTime startDt, DateTime endDt, long departmentID)
        {
            clsDashboardDB vDb = new clsDashboardDB();
            BusinessRules.IUsers.clsUser vUser = new BusinessRules.IUsers.clsUser(userId);
            long employeeId = vUser.Employee.Id;

            string vReportingIDs = "";
            if (clsAppConfig.ShowEntireHierarchy)
            {
                vReportingIDs = BusinessRules.IUsers.clsUser.GetReportingIds(vUser, departmentID);
            }
            return vDb.GetCourses(employeeId, startDt, endDt, clsAppConfig.ShowEntireHierarchy, vReportingIDs);
        }
    }
}
