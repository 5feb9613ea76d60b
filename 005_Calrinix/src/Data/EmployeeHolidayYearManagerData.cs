/*
 * Wraps an IEmployeeHolidayYearManagerAdo, which must be supplied through
 * setEmployeeHolidayYearManagerAdo before any call does work. Each query and update checks that an
 * ado is set and forwards its arguments unchanged. Without one, lookups return null, day counts
 * return 0.0 and writes return false, so a caller cannot tell a missing ado from an empty result.
 * Exceptions from save, update and delete reach the caller.
 */
using System;
using System.Collections;
using Calrinix.Data.Interfaces;

namespace Calrinix.Data
{
	/// <summary>
	/// Summary description for EmployeeHolidayYearManagerData.
	/// </summary>
	public class EmployeeHolidayYearManagerData
	{
		private IEmployeeHolidayYearManagerAdo mAdo = null;

		public EmployeeHolidayYearManagerData()
		{
		}

		public void setEmployeeHolidayYearManagerAdo(IEmployeeHolidayYearManagerAdo m)
		{
			mAdo = m;
		}

		public bool isHolidayYearAssignedToEmployee(long id)
		{
			// The short-circuit && means that with no ado the answer is false, with no null
			// reference error.
			return getEmployeeHolidayYearManagerAdo() != null && 
				getEmployeeHolidayYearManagerAdo().isHolidayYearAssignedToEmployee(id);
		}

		public IEmployeeHolidayYearManagerAdo getEmployeeHolidayYearManagerAdo()
		{
			return mAdo;
		}

		public EmployeeHolidayYearData getHolidayYear(long id)
		{
			if (getEmployeeHolidayYearManagerAdo() != null)
				return getEmployeeHolidayYearManagerAdo().getHolidayYear(id);

			return null;
		}

		public EmployeeHolidayYearData getHolidayYear(long calrinixID, long holidayYearID)
		{
			if (getEmployeeHolidayYearManagerAdo() != null)
				return getEmployeeHolidayYearManagerAdo().getHolidayYear(calrinixID, holidayYearID);

			return null;
		}

		public ArrayList getEmployeeHolidayYearList(long id)
		{
			if (getEmployeeHolidayYearManagerAdo() != null)
				return getEmployeeHolidayYearManagerAdo().getEmployeeHolidayYearList(id);

			return null;
		}

		public ArrayList getHolidayYearList()
		{
			if (getEmployeeHolidayYearManagerAdo() != null)
				return getEmployeeHolidayYearManagerAdo().getHolidayYearList();
		
			return null;
		}

		/// <summary>
		/// Without an ado, entitlement, days taken and days remaining all read as 0.0, the same as
		/// a real zero balance.
		/// </summary>
		public double getHolidayEntitlement(long calrinixID, DateTime date)
		{
			if (getEmployeeHolidayYearManagerAdo() != null)
				return getEmployeeHolidayYearManagerAdo().getHolidayEntitlement(calrinixID, date);

			return 0.0;
		}

		public double getDaysHolidayTaken(long calrinixID, DateTime startDate, DateTime endDate)
		{
			if (getEmployeeHolidayYearManagerAdo() != null)
				return getEmployeeHolidayYearManagerAdo().getDaysHolidayTaken(calrinixID, startDate, endDate);

			return 0.0;
		}

		public double getDaysHolidayRemaining(long calrinixID, DateTime date)
		{
			if (getEmployeeHolidayYearManagerAdo() != null)
				return getEmployeeHolidayYearManagerAdo().getDaysHolidayRemaining(calrinixID, date);

			return 0.0;
		}

		/// <summary>
		/// Returns false both when no ado is set and when the ado reports failure.
		/// </summary>
		public bool createHolidayYear(long calrinixID, DateTime startDate)
		{
			bool retValue = false;

			if (getEmployeeHolidayYearManagerAdo() != null)
				retValue =getEmployeeHolidayYearManagerAdo().createHolidayYear(calrinixID, startDate);

			return retValue;
		}

		/// <summary>
		/// The ref parameter is passed straight through, so any change the ado makes to the
		/// reference reaches the caller.
		/// </summary>
		public bool save(ref EmployeeHolidayYearData data)
		{
			bool retValue = false;

			// The catch only rethrows, so any ado exception reaches the caller; false comes back
			// only when no ado is set or the ado reports failure.
			if (getEmployeeHolidayYearManagerAdo() != null)
				try { retValue = getEmployeeHolidayYearManagerAdo().save(ref data); }
				catch(Exception e) { throw(e); }
			
			return retValue;
		}

		public bool update(EmployeeHolidayYearData data)
		{
			bool retValue = false;

			if (getEmployeeHolidayYearManagerAdo() != null)
				try { retValue = getEmployeeHolidayYearManagerAdo().update(data); }
				catch(Exception e) { throw(e); }
			
			return retValue;
		}

		public bool delete(long id)
		{
			bool retValue = false;

			if (getEmployeeHolidayYearManagerAdo() != null)
				try { retValue = getEmployeeHolidayYearManagerAdo().delete(id); }
				catch(Exception e) { throw(e); }

			return retValue;
		}
	}
}
