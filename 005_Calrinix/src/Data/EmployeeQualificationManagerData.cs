using System;
using System.Collections;
using Calrinix.Data.Interfaces;
using Calrinix.Utils;

namespace Calrinix.Data
{
	/// <summary>
	/// Handles the business processes for the EmployeeQualification object.
	/// </summary>
	public class EmployeeQualificationManagerData
	{
		// Data Members
		private IEmployeeQualificationManagerAdo mAdo;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public EmployeeQualificationManagerData() {}

		/// <summary>
		/// Sets the IEmployeeQualificationManagerAdo strategy object.
		/// </summary>
		/// <param name="m">IEmployeeQualificationManagerAdo object</param>
		public void setEmployeeQualificationManagerAdo(IEmployeeQualificationManagerAdo m)
		{
			// Every method checks for this object first. Until it is set, reads return null or 0
			// and writes return false.
			this.mAdo = m;
		}

		/// <summary>
		/// Gets the IEmployeeQualificationManagerAdo object.
		/// </summary>
		/// <returns>IEmployeeQualificationManagerAdo object</returns>
		public IEmployeeQualificationManagerAdo getEmployeeQualificationManagerAdo()
		{
			return this.mAdo;
		}

		/// <summary>
		/// Returns the populated EmployeeQualification object.
		/// </summary>
		/// <returns>Populated EmployeeQualification object</returns>
		public EmployeeQualificationData getQualification(long id)
		{
			// Without a data access object this gives null, not an empty list.
			if(getEmployeeQualificationManagerAdo() != null)
			{
				return getEmployeeQualificationManagerAdo().getQualification(id);
			}
			return null;
		}

		/// <summary>
		/// Returns all the EmployeeQualification objects as an ArrayList.
		/// </summary>
		/// <returns>ArrayList of EmployeeQualification objects</returns>
		public ArrayList getQualificationList()
		{
			if(getEmployeeQualificationManagerAdo() != null)
			{
				return getEmployeeQualificationManagerAdo().getQualificationList();
			}
			return null;
		}

		/// <summary>
		/// Gets a filtered qualification list.
		/// </summary>
		/// <returns>ArrayList of EmployeeQualification objects</returns>
		public ArrayList getQualificationList(string qualification, string subject, bool followUpOnly)
		{
			if(getEmployeeQualificationManagerAdo() != null)
			{
				return getEmployeeQualificationManagerAdo().getQualificationList(qualification, subject, followUpOnly);
			}
			return null;
		}

		/// <summary>
		/// Gets a list of all the employees that do not have the given qualification.
		/// </summary>
		/// <param name="qualification">Name of qualification</param>
		/// <param name="subject">Subject of qualification</param>
		/// <returns>ArrayList of EmployeeData objects</returns>
		public ArrayList getEmployeesWithoutQualification(string qualification, string subject)
		{
			if(getEmployeeQualificationManagerAdo() != null)
			{
				return getEmployeeQualificationManagerAdo().getEmployeesWithoutQualification(qualification, subject);
			}
			return null;
		}

		/// <summary>
		/// Gets the ArrayList of qualifications for the employee with the given id.
		/// </summary>
		/// <returns>ArrayList of EmployeeQualificationData objects</returns>
		public ArrayList getEmployeeQualificationList(long calrinixID)
		{
			if(getEmployeeQualificationManagerAdo() != null)
			{
				return getEmployeeQualificationManagerAdo().getEmployeeQualificationList(calrinixID);
			}
			return null;
		}

		/// <summary>
		/// Gets a list of all records requiring follow up.
		/// </summary>
		/// <returns>ArrayList of EmployeeQualificationData objects</returns>
		public ArrayList getFollowUpList()
		{
			if(getEmployeeQualificationManagerAdo() != null)
			{
				return getEmployeeQualificationManagerAdo().getFollowUpList();
			}
			return null;
		}

		/// <summary>
		/// Gets a list of all records requiring follow up within the date range.
		/// </summary>
		/// <param name="calrinixID">ID of employee</param>
		/// <param name="startDate">Start date</param>
		/// <param name="endDate">End date</param>
		/// <returns>ArrayList of EmployeeQualificationData objects</returns>
		public ArrayList getFollowUpList(long calrinixID, DateTime startDate, DateTime endDate)
		{
			if(getEmployeeQualificationManagerAdo() != null)
			{
				return getEmployeeQualificationManagerAdo().getFollowUpList(calrinixID, startDate, endDate);
			}
			return null;
		}

		/// <summary>
		/// Counts the qualifications that are overdue.
		/// </summary>
		/// <returns>Number of overdue qualification requirements</returns>
		public int getRedTaskCount(long employeeID)
		{
			// Returns 0 rather than failing when no data access object is set.
			if(getEmployeeQualificationManagerAdo() != null)
			{
				return getEmployeeQualificationManagerAdo().getRedTaskCount(employeeID);
			}
			return 0;
		}

		/// <summary>
		/// Counts the qualifications that are incoming.
		/// </summary>
		/// <returns>Number of upcoming qualification requirements</returns>
		public int getYellowTaskCount(long employeeID)
		{
			if(getEmployeeQualificationManagerAdo() != null)
			{
				return getEmployeeQualificationManagerAdo().getYellowTaskCount(employeeID);
			}
			return 0;
		}

		/// <summary>
		/// Saves the given EmployeeQualification in the [employeeQualification] table.
		/// </summary>
		/// <param name="data">EmployeeQualification object</param>
		/// <returns>True if successful</returns>
		public bool save(ref EmployeeQualificationData data)
		{
			bool bReturn = false;
			// Without a data access object the method returns false and does not validate.
			if(getEmployeeQualificationManagerAdo() != null)
			{
				try
				{
					// Validation runs first, so invalid data throws ArgumentException and nothing
					// reaches the database.
					validateData(data);
					bReturn = getEmployeeQualificationManagerAdo().save(ref data);
				}
				catch(Exception x)
				{
					throw x;
				}
			}
			return bReturn;
		}

		/// <summary>
		/// Update the EmployeeQualification.
		/// </summary>
		/// <param name="data">EmployeeQualification object</param>
		/// <returns>True if successful</returns>
		public bool update(EmployeeQualificationData data)
		{
			bool bReturn = false;
			if(getEmployeeQualificationManagerAdo() != null)
			{
				try
				{
					validateData(data);
					bReturn = getEmployeeQualificationManagerAdo().update(data);
				}
				catch(Exception x)
				{
					throw x;
				}
			}
			return bReturn;
		}

		/// <summary>
		/// Deletes an EmployeeQualification.
		/// </summary>
		/// <param name="id">Database id of EmployeeQualification object</param>
		/// <returns>True if successful</returns>
		public bool delete(long id)
		{
			bool bReturn = false;
			if(getEmployeeQualificationManagerAdo() != null)
			{
				try
				{
					// Deletes are not validated. The id is passed straight through.
					bReturn = getEmployeeQualificationManagerAdo().delete(id);
				}
				catch(Exception x)
				{
					throw x;
				}
			}
			return bReturn;
		}

		/// <summary>
		/// Validates the given EmployeeQualificationData object.
		/// </summary>
		/// <param name="data">EmployeeQualificationData object</param>
		/// <returns>True if valid</returns>
		private bool validateData(EmployeeQualificationData data)
		{
			if(data != null)
			{
				if(data.getQualification().Length == 0)
					throw new ArgumentException("The qualification cannot be blank.", "Qualification");
				// The date order is checked only when follow-up is on and both dates are set.
				// DateTime.MinValue counts as unset. A follow-up date equal to the date passed is
				// allowed, since only a strictly earlier date is rejected.
				if(data.getFollowUpDate() != DateTime.MinValue && data.getFollowUp())
				{
					if(data.getDatePassed() != DateTime.MinValue)
					{
						if(data.getFollowUpDate() < data.getDatePassed())
							throw new ArgumentException("The Follow Up Date cannot be before the Date Passed.", "Follow Up Date");
					}
				}
			}
			else
			{
				// Null is rejected here, so save and update never pass null on to the data access
				// object.
				throw new ArgumentException("The object cannot be null.");
			}
			// Never returns false. Invalid data always throws instead.
			return true;
		}
	}
}
