using System;

using Calrinix.Data.Interfaces.EHS;
using Calrinix.Data;

namespace Calrinix.Data.EHS
{
	public class EHSAccidentManagerData
	{
		private IEHSAccidentManagerAdo mAdo;
		public EHSAccidentManagerData()
		{
		}
		public void setEHSAccidentManagerAdo(IEHSAccidentManagerAdo m)
		{
			mAdo = m;
		}
		public IEHSAccidentManagerAdo getEHSAccidentManagerAdo()
		{
			return mAdo;
		}
		/// <summary>
		/// Gets the EHSAccident record for the specified identifier
		/// </summary>
		/// <param name="id">The EHSAccident identifier</param>
		/// <returns>The EHSAccidentData object for the given identifier</returns>
		public EHSAccidentData getAccident(long id)
		{
			if(getEHSAccidentManagerAdo() != null)
			{
				return getEHSAccidentManagerAdo().getAccident(id);
			}
			return null;
		}
		/// <summary>
		/// Gets the list of all accidents.
		/// </summary>
		/// <returns>The ArrayList of EHSAccidentData objects</returns>
		public System.Collections.ArrayList getAccidentList()
		{
			if(getEHSAccidentManagerAdo() != null)
			{
				return getEHSAccidentManagerAdo().getAccidentList();
			}
			return null;
		}
		/// <summary>
		/// Gets the list of accidents for a given date range.
		/// </summary>
		/// <returns>The ArrayList of EHSAccidentData objects</returns>
		public System.Collections.ArrayList getAccidentList(System.DateTime dateFrom,
			System.DateTime dateTo)
		{
			if(getEHSAccidentManagerAdo() != null)
			{
				return getEHSAccidentManagerAdo().getAccidentList(dateFrom, dateTo);
			}
			return null;
		}
		/// <summary>
		/// Saves the EHSAccident data.
		/// </summary>
		/// <param name="data">The EHSAccidentData object</param>
		/// <returns>True if successful</returns>
		public bool save(ref EHSAccidentData data)
		{
			bool success = false;
			if(getEHSAccidentManagerAdo() != null)
			{
				try
				{
					validateData(data);
					success = getEHSAccidentManagerAdo().save(ref data);
				}
				catch(Exception e)
				{
					throw e;
				}
			}
			return success;
		}
		/// <summary>
		/// Updates the EHSAccident data.
		/// </summary>
		/// <param name="data">The EHSAccidentData object</param>
		/// <returns>True if successful</returns>
		public bool update(EHSAccidentData data)
		{
			bool success = false;
			if(getEHSAccidentManagerAdo() != null)
			{
				try
				{
					validateData(data);
					success = getEHSAccidentManagerAdo().update(data);
				}
				catch(Exception e)
				{
					throw e;
				}
			}
			return success;
		}
		/// <summary>
		/// Deletes the EHSAccident record, for the given identifier, from the database.
		/// </summary>
		/// <param name="id">The EHSAccident identifier</param>
		/// <returns>True if successful</returns>
		public bool delete(long id)
		{
			bool success = false;
			if(getEHSAccidentManagerAdo() != null)
			{
				try
				{
					success = getEHSAccidentManagerAdo().delete(id);
				}
				catch(Exception e)
				{
					throw e;
				}
			}
			return success;
		}
		/// <summary>
		/// Validates the EHSAccidentData object.
		/// </summary>
		/// <param name="data">The EHSAccidentData object</param>
		/// <returns>True if the data is valid</returns>
		private bool validateData(EHSAccidentData data)
		{
			// Read once so that all the checks below use the same value.
			DateTime aDate;

			if(data != null)
			{
				// Check accident date.
				aDate = data.getAccidentDate();
				// MinValue means the accident date was never entered.
				if(aDate == System.DateTime.MinValue)
				{
					throw new System.ArgumentException
						("The accident date cannot be blank.", 
						"Accident Date");
				}
				// Compared with the local time now, including the time of day. At 10:00, an
				// accident entered for 14:00 today is refused.
				if(aDate > System.DateTime.Now)
				{
					throw new System.ArgumentException
						("The accident cannot occur in the future.", 
						"Accident Date");
				}
				// Check date reported.
				if(data.getDateReported() != System.DateTime.MinValue && 
					data.getDateReported() < aDate.Date)
				{
					// Date Reported is optional; MinValue skips the check. It is compared with
					// midnight of the accident day, so any report on the same day passes, even one
					// timed before the accident. An accident at 14:00 reported at 09:00 the same
					// day is accepted, but a report on the day before is refused.
					throw new System.ArgumentException
						("The Date Reported cannot be before the Accident Date.", 
						"Date Reported");
				}
			}
			else
			{
				// Unlike the other checks, this exception carries no field label.
				throw new System.ArgumentException
					("The accident object cannot be null.");
			}
			return true;
		}
	}
}
