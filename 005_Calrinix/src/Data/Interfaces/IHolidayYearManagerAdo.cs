/*
 * Declares the data contract for holiday years, fetched by id or by date, listed in full or per
 * employee, with conflict and name uniqueness checks and insert, update and delete.
 */
using System;
using System.Data;
using System.Collections;

namespace Calrinix.Data.Interfaces
{
	public interface IHolidayYearManagerAdo
	{
		void setConnection(System.Data.IDbConnection connection); 

		HolidayYearData getHolidayYear(long id);
        /// <summary>
        /// Selects a year by a date instead of by id.
        /// </summary>
        HolidayYearData getHolidayYear(DateTime date);
		ArrayList getHolidayYearList();
        ArrayList getEmployeeYears(long employeeID);
        /// <summary>
        /// A second per-employee list beside getEmployeeYears, with the same employeeID parameter.
        /// </summary>
        ArrayList getNewEmployeeYears(long employeeID);
        bool dateConflict(HolidayYearData data);
        bool isUnique(long id, string name);

        bool save(ref HolidayYearData data);
		bool update(HolidayYearData data);
		bool delete(long id);
	}
}
