/*
 * Declares the data contract for statutory holidays, listed by date range, with a conflict check,
 * a holiday-year check on a date pair, a bulk save over a range, and single-record insert, update
 * and delete.
 */
using System;
using System.Data;
using System.Collections;

namespace Calrinix.Data.Interfaces
{
	public interface IHolidayStatutoryManagerAdo
	{
		void setConnection(System.Data.IDbConnection connection); 

		HolidayStatutoryData getHolidayStatutory(long id);
        ArrayList getHolidayStatutoryList(DateTime startDate, DateTime endDate);
		/// <summary>
		/// Takes the whole record rather than its dates alone.
		/// </summary>
		bool dateConflict(HolidayStatutoryData data);
        bool datesInDifferentHolidayYears(DateTime startDate, DateTime endDate);
        /// <summary>
        /// Takes a start and end date together with an untyped ArrayList of holidays.
        /// </summary>
        bool saveHolidays(DateTime startDate, DateTime endDate, ArrayList list);

		bool save(ref HolidayStatutoryData data);
		bool update(HolidayStatutoryData data);
		bool delete(long id);
	}
}
