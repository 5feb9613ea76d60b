/*
 * Per-employee holiday year store with figures for entitlement, days taken and days remaining, all
 * returned as double so part days fit.
 */
using System;
using System.Collections;
using System.Data;

namespace Calrinix.Data.Interfaces
{
    public interface IEmployeeHolidayYearManagerAdo
    {
        void setConnection(IDbConnection connection);

        EmployeeHolidayYearData getHolidayYear(long id);
        /// <summary>
        /// Finds an employee's record for one holiday year by the pair calrinixID and
        /// holidayYearID.
        /// </summary>
        EmployeeHolidayYearData getHolidayYear(long calrinixID, long holidayYearID);

        ArrayList getEmployeeHolidayYearList(long calrinixID);

        ArrayList getHolidayYearList();

        /// <summary>
        /// Entitlement and remaining days are read at a single date; days taken span a start and an
        /// end date.
        /// </summary>
        double getHolidayEntitlement(long calrinixID, DateTime date);

        double getDaysHolidayTaken(long calrinixID, DateTime startDate, DateTime endDate);

        double getDaysHolidayRemaining(long calrinixID, DateTime date);

        Boolean createHolidayYear(long calrinixID, DateTime startDate);

        bool save(ref EmployeeHolidayYearData data);

        bool update(EmployeeHolidayYearData data);

        bool delete(long id);

        bool isHolidayYearAssignedToEmployee(long id);
    }
}
