using System;

using Calrinix.Data.Interfaces;

namespace Calrinix.Data
{
	/// <summary>
	/// A data class for the EmployeeLeaver data object.
	/// </summary>
	public class EmployeeLeaverManagerData
	{
		/// <summary>
		/// Null until setEmployeeLeaverManagerAdo is called. Without it, getters return null or
		/// MinValue and save, update and delete return false.
		/// </summary>
		private IEmployeeLeaverManagerAdo mAdo;

		public EmployeeLeaverManagerData()
		{
		}
		public void setEmployeeLeaverManagerAdo(IEmployeeLeaverManagerAdo m)
		{
			mAdo = m;
		}
		public IEmployeeLeaverManagerAdo getEmployeeLeaverManagerAdo()
		{
			return mAdo;
		}
		/// <summary>
		/// Gets the EmployeeLeaver record for the specified identifier
		/// </summary>
		/// <param name="id">The EmployeeLeaver identifier</param>
		/// <returns>The EmployeeLeaverData object for the given identifier</returns>
		public EmployeeLeaverData getLeaver(long id)
		{
			if(getEmployeeLeaverManagerAdo() != null)
			{
				return getEmployeeLeaverManagerAdo().getLeaver(id);
			}
			return null;
		}
		/// <summary>
		/// Gets the EmployeeLeaver record for the specified Employee identifier
		/// </summary>
		/// <param name="calrinixID">The Employee identifier</param>
		/// <returns>The EmployeeLeaverData object for the given Employee identifier</returns>
		public EmployeeLeaverData getEmployeeLeaver(long calrinixID)
		{
			if(getEmployeeLeaverManagerAdo() != null)
			{
				return getEmployeeLeaverManagerAdo().getEmployeeLeaver(calrinixID);
			}
			return null;
		}
		/// <summary>
		/// Gets the EmployeeLeaver records for all records held in the database.
		/// </summary>
		/// <returns>The ArrayList of EmployeeLeaverData objects</returns>
		public System.Collections.ArrayList getLeaverList()
		{
			if(getEmployeeLeaverManagerAdo() != null)
			{
				return getEmployeeLeaverManagerAdo().getLeaverList();
			}
			return null;
		}
		/// <summary>
		/// Gets the EmployeeLeaver records for all records held in the database for a given employee.
		/// </summary>
		/// <param name="calrinixID">The employee identifier</param>
		/// <returns>The ArrayList of EmployeeLeaverData objects</returns>
		public System.Collections.ArrayList getEmployeeLeaverList(long calrinixID)
		{
			if(getEmployeeLeaverManagerAdo() != null)
			{
				return getEmployeeLeaverManagerAdo().getEmployeeLeaverList(calrinixID);
			}
			return null;
		}
		/// <summary>
		/// Gets the list of employee leaver records for a specified date range.
		/// </summary>
		/// <param name="startDate">The start date</param>
		/// <param name="endDate">The end date</param>
		/// <returns>The ArrayList of EmployeeLeaverData objects</returns>
		public System.Collections.ArrayList getEmployeeLeaverList(DateTime startDate, DateTime endDate)
		{
			// Both bounds go to the ADO unchecked; nothing here requires startDate to come before
			// endDate.
			if(getEmployeeLeaverManagerAdo() != null)
			{
				return getEmployeeLeaverManagerAdo().getEmployeeLeaverList(startDate, endDate);
			}
			return null;
		}
		/// <summary>
		/// Gets the leaving date for an employee.
		/// </summary>
		/// <param name="calrinixID">The employee identifier</param>
		/// <returns>The leaving date</returns>
		public System.DateTime getLeavingDate(long calrinixID)
		{
			if(getEmployeeLeaverManagerAdo() != null)
			{
				return getEmployeeLeaverManagerAdo().getLeavingDate(calrinixID);
			}
			// MinValue here is the same value validateData treats as a blank leaving date, so "no
			// ADO" looks like "no leaving date".
			return System.DateTime.MinValue;
		}
		/// <summary>
		/// Saves the EmployeeLeaver data.
		/// </summary>
		/// <param name="data">The EmployeeLeaverData object</param>
		/// <returns>True if successful</returns>
		public bool save(ref EmployeeLeaverData data)
		{
			bool success = false;
			if(getEmployeeLeaverManagerAdo() != null)
			{
				try
				{
					// Validation comes first, so invalid data throws an ArgumentException and is
					// never saved.
					validateData(data);
					success = getEmployeeLeaverManagerAdo().save(ref data);
				}
				catch(Exception e)
				{
					throw e;
				}
			}
			return success;
		}
		/// <summary>
		/// Updates the EmployeeLeaver data.
		/// </summary>
		/// <param name="data">The EmployeeLeaverData object</param>
		/// <returns>True if successful</returns>
		public bool update(EmployeeLeaverData data)
		{
			bool success = false;
			if(getEmployeeLeaverManagerAdo() != null)
			{
				try
				{
					validateData(data);
					success = getEmployeeLeaverManagerAdo().update(data);
				}
				catch(Exception e)
				{
					throw e;
				}
			}
			return success;
		}
		/// <summary>
		/// Deletes the EmployeeLeaver record, for the given identifier, from the database.
		/// </summary>
		/// <param name="id">The EmployeeLeaver identifier</param>
		/// <returns>True if successful</returns>
		public bool delete(long id)
		{
			bool success = false;
			if(getEmployeeLeaverManagerAdo() != null)
			{
				try
				{
					// Delete is not validated; the id is passed as given.
					success = getEmployeeLeaverManagerAdo().delete(id);
				}
				catch(Exception e)
				{
					throw e;
				}
			}
			return success;
		}
		/// <summary>
		/// Validates the EmployeeLeaverData object.
		/// </summary>
		/// <param name="data">The EmployeeLeaverData object</param>
		/// <returns>True if the data is valid</returns>
		private bool validateData(EmployeeLeaverData data)
		{
			if(data != null)
			{
				// The date rules apply only when the leaver flag is set. A record whose flag is
				// not set passes with any dates.
				if(data.getLeaver() == true)
				{
					// A leaver must have a leaving date; MinValue counts as blank.
					if(data.getLeavingDate() == System.DateTime.MinValue)
					{
						throw new System.ArgumentException("The value cannot be blank.","Leaving Date");
					}
					// LastDay is optional, and MinValue skips the check. When given, it may equal
					// the leaving date but not follow it. The comparison includes the time: a last
					// day at 17:00 on the same date as a leaving date held at 00:00 is refused.
					if(data.getLastDay() != System.DateTime.MinValue && data.getLastDay() > data.getLeavingDate())
					{
						throw new System.ArgumentException("The Last Day cannot be after the Leaving Date.","Last Day");
					}
				}
			}
			else
			{
				throw new System.ArgumentException("The object cannot be null.");
			}
			return true;
		}
	}
}
