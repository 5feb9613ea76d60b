using System;
using System.Collections;
using System.Collections.Generic;

namespace Calrinix.Data
{
	/// <summary>
	/// Employee Attendance Manager Data Layer Class.
	/// </summary>
	public class EmployeeAttendanceManagerData
	{
		/// <summary>
		/// Every query is passed to this back end. While it is null, list methods return null,
		/// counts and numbers return 0, absenceConflict and isHoliday return true, and save,
		/// update, delete and setAbsencesTransferredToSage return false.
		/// </summary>
		private Interfaces.IEmployeeAttendanceManagerAdo mAdo;
		
		/// <summary>
		/// Constructor
		/// </summary>
		public EmployeeAttendanceManagerData()
		{
		}


		/// <summary>
		/// Change the ADO backend for this manager.
		/// </summary>
		/// <param name="m">the custom instance of the manager ado interface</param>
		public void setEmployeeAttendanceManagerAdo(Interfaces.IEmployeeAttendanceManagerAdo m)
		{
			this.mAdo = m;
		}


		/// <summary>
		/// Return the ADO object for this manager
		/// </summary>
		/// <returns>IEmployeeAttendanceManagerAdo</returns>
		public Interfaces.IEmployeeAttendanceManagerAdo getEmployeeAttendanceManagerAdo()
		{
			return this.mAdo;
		}
		
		/// <summary>
		/// Returns EmployeeAttendanceData for the given id.
		/// </summary>
		/// <param name="id">the attendance id</param>
		/// <returns>EmployeeAttendanceData</returns>
		public EmployeeAttendanceData getAttendance(long id)
		{
			if(getEmployeeAttendanceManagerAdo() != null)
			{
				return getEmployeeAttendanceManagerAdo().getAttendance(id);
			}

			return null;
		}


		/// <summary>
		/// Returns all EmployeeAttendanceData.
		/// </summary>
		/// <returns>ArrayList</returns>
		public ArrayList getAttendanceList()
		{
			if(getEmployeeAttendanceManagerAdo() != null)
			{
				return getEmployeeAttendanceManagerAdo().getAttendanceList();
			}

			return null;
		}


		/// <summary>
		/// Returns all EmployeeAttendanceData between the given dates.
		/// </summary>
		/// <param name="startDate">the starting date</param>
		/// <param name="endDate">the ending date</param>
		/// <param name="categoryID">the category</param>
		/// <param name="departmentID">the department</param>
		/// <param name="locationID">the location</param>
		/// <param name="securityLevel">the security level</param>
		/// <returns>ArrayList</returns>
		public ArrayList getAttendanceList(DateTime startDate, DateTime endDate, long categoryID, long departmentID, long locationID, int securityLevel)
		{
			if(getEmployeeAttendanceManagerAdo() != null)
			{
				return getEmployeeAttendanceManagerAdo().getAttendanceList(startDate, endDate, categoryID, departmentID, locationID, securityLevel);
			}
			
			return null;
		}


		/// <summary>
		/// Returns all EmployeeAttendanceData for the given employees that require an update to Sage
		/// </summary>
		/// <param name="employeeIDs">array of employee ids required</param>
		/// <returns>ArrayList</returns>
		public ArrayList getAttendanceListForSageTransfer(ArrayList employeeIDs)
		{
			if(getEmployeeAttendanceManagerAdo() != null)
			{
				return getEmployeeAttendanceManagerAdo().getAttendanceListForSageTransfer(employeeIDs);
			}

			return null;
		}


		/// <summary>
		/// Returns all EmployeeAttendanceData for the given employee id.
		/// </summary>
		/// <param name="calrinixID">the employee id</param>
		/// <returns>ArrayList</returns>
		public ArrayList getEmployeeAttendanceList(long calrinixID)
		{
			if(getEmployeeAttendanceManagerAdo() != null)
			{
				return getEmployeeAttendanceManagerAdo().getEmployeeAttendanceList(calrinixID);
			}

			return null;
		}


		/// <summary>
		/// Returns all EmployeeAttendanceData for the given employee id that require a transfer to Sage.
		/// </summary>
		/// <param name="calrinixID">the employee id</param>
		/// <returns>List</returns>
		public List<EmployeeAttendanceData> getAttendancesForSageTransfer(long calrinixID)
		{
			if(getEmployeeAttendanceManagerAdo() != null)
			{
				// The back end's result is converted into a typed list. Null is returned only when
				// there is no back end.
				return Utils.Generics.ConvertToList<EmployeeAttendanceData>(getEmployeeAttendanceManagerAdo().getAttendancesForSageTransfer(calrinixID));
			}
			
			return null;
		}


		/// <summary>
		/// Returns all EmployeeAttendanceData between the given dates for the given employee.
		/// </summary>
		/// <param name="calrinixID">the employee id</param>
		/// <param name="startDate">the starting date</param>
		/// <param name="endDate">the ending date</param>
		/// <returns>ArrayList</returns>
		public ArrayList getEmployeeAttendanceList(long calrinixID, DateTime startDate, DateTime endDate)
		{
			if(getEmployeeAttendanceManagerAdo() != null)
			{
				return getEmployeeAttendanceManagerAdo().getEmployeeAttendanceList(calrinixID, startDate, endDate);
			}

			return null;
		}
		
		
		/// <summary>
		/// Returns the current Bradford factor for the given employee.
		/// </summary>
		/// <param name="calrinixID">the employee unique id</param>
		/// <returns>double bradford factor</returns>
		public double getEmployeeBradfordFactor(long calrinixID)
		{
			// DateTime.Today has a midnight time part, so the factor is worked out for today's
			// date with no time of day.
			return this.getEmployeeBradfordFactor(calrinixID, DateTime.Today);
		}
		
		
		/// <summary>
		/// Returns the date Bradford factor for the given employee.
		/// </summary>
		/// <param name="calrinixID">the employee unique id</param>
		/// <param name="date">the date to calculate the Bradford factor with</param>
		/// <returns>double bradford factor</returns>
		public double getEmployeeBradfordFactor(long calrinixID, DateTime date)
		{
			if(getEmployeeAttendanceManagerAdo() != null)
			{
				return getEmployeeAttendanceManagerAdo().getEmployeeBradfordFactor(calrinixID, date);
			}

			return 0;
		}
		
		
		/// <summary>
		/// Returns the Bradford factor list for the given employee.
		/// </summary>
		/// <param name="calrinixID">the employee unique id</param>
		/// <returns>ArrayList bradford list</returns>
		public ArrayList getEmployeeBradfordFactorList(long calrinixID)
		{
			return this.getEmployeeBradfordFactorList(calrinixID, DateTime.Today);
		}
		
		
		/// <summary>
		/// Returns the Bradford factor list for the given employee and date.
		/// </summary>
		/// <param name="calrinixID">the employee unique id</param>
		/// <param name="date">the date to calculate the Bradford factor with</param>
		/// <returns>ArrayList bradford list</returns>
		public ArrayList getEmployeeBradfordFactorList(long calrinixID, DateTime date)
		{
			if(getEmployeeAttendanceManagerAdo() != null)
			{
				return getEmployeeAttendanceManagerAdo().getEmployeeBradfordFactorList(calrinixID, date);
			}

			return null;
		}


		/// <summary>
		/// Returns all EmployeeAttendanceData that require follow up.
		/// </summary>
		/// <returns>ArrayList</returns>
		public ArrayList getFollowUpList()
		{
			if(getEmployeeAttendanceManagerAdo() != null)
			{
				return getEmployeeAttendanceManagerAdo().getFollowUpList();
			}

			return null;
		}
		
		
		/// <summary>
		/// Returns all EmployeeAttendanceData with the given start date.
		/// </summary>
		/// <param name="startDate">the starting date</param>
		/// <returns>ArrayList</returns>
		public ArrayList getAttendancesStartingOn(DateTime startDate)
		{
			if(getEmployeeAttendanceManagerAdo() != null)
			{
				return getEmployeeAttendanceManagerAdo().getAttendancesStartingOn(startDate);
			}

			return null;
		}


		/// <summary>
		/// Returns all EmployeeAttendanceData that require follow up between the given dates
		/// for the given employee.
		/// </summary>
		/// <param name="calrinixID">the employee unique id</param>
		/// <param name="startDate">the starting date</param>
		/// <param name="endDate">the ending date</param>
		/// <returns>ArrayList</returns>
		public ArrayList getFollowUpList(long calrinixID, DateTime startDate, DateTime endDate)
		{
			if(getEmployeeAttendanceManagerAdo() != null)
			{
				return getEmployeeAttendanceManagerAdo().getFollowUpList(calrinixID, startDate, endDate);
			}

			return null;
		}


		/// <summary>
		/// Returns count for red alert tasks.
		/// </summary>
		/// <param name="employeeID">the empoyee id</param>
		/// <returns>integer</returns>
		public int getRedTaskCount(long employeeID)
		{
			if(getEmployeeAttendanceManagerAdo() != null)
			{
				return getEmployeeAttendanceManagerAdo().getRedTaskCount(employeeID);
			}

			return 0;
		}


		/// <summary>
		/// Returns count for yellow alert tasks.
		/// </summary>
		/// <param name="employeeID">the empoyee id</param>
		/// <returns>integer</returns>
		public int getYellowTaskCount(long employeeID)
		{
			if(getEmployeeAttendanceManagerAdo() != null)
			{
				return getEmployeeAttendanceManagerAdo().getYellowTaskCount(employeeID);
			}

			return 0;
		}


		/// <summary>
		/// Returns the days taken in the given period
		/// </summary>
		/// <param name="calrinixID">the employee id</param>
		/// <param name="categoryID">the absence category id</param>
		/// <param name="startDate">the start date</param>
		/// <param name="endDate">the end date</param>
		/// <returns>double</returns>
		public double getDaysTaken(long calrinixID, long categoryID, DateTime startDate, DateTime endDate)
		{
			if(getEmployeeAttendanceManagerAdo() != null)
			{
				return getEmployeeAttendanceManagerAdo().getDaysTaken(calrinixID, categoryID, startDate, endDate);
			}

			return 0;
		}


		/// <summary>
		/// Checks for potential conflicts between the given start/end dates
		/// for the given employee.
		/// </summary>
		/// <param name="data">EmployeeAttendanceData</param>
		/// <returns>bool</returns>
		public bool absenceConflict(EmployeeAttendanceData data)
		{
			if(getEmployeeAttendanceManagerAdo() != null)
			{
				return getEmployeeAttendanceManagerAdo().absenceConflict(data);
			}

			// With no back end this reports a conflict, so a caller that refuses to save on
			// conflict will not save.
			return true;
		}

		
		/// <summary>
		/// Returns the category id for which belong to holidays.
		/// </summary>
		/// <returns>long</returns>
		public long getHolidayCategoryID()
		{
			if(getEmployeeAttendanceManagerAdo() != null)
			{
				return getEmployeeAttendanceManagerAdo().getHolidayCategoryID();
			}

			return 0;
		}
		
		/// <summary>
		/// Returns true if the given EmployeeAttendanceData is a holiday.
		/// </summary>
		/// <param name="data">data</param>
		/// <returns>bool</returns>
		public bool isHoliday(EmployeeAttendanceData data)
		{
			if(getEmployeeAttendanceManagerAdo() != null)
			{
				return getEmployeeAttendanceManagerAdo().isHoliday(data);
			}

			// Returns true when there is no back end. validateData would then treat an open-ended
			// record as a holiday and reject it.
			return true;
		}		
		
		/// <summary>
		/// Returns true if the given EmployeeAttendanceData has no end date.
		/// </summary>
		/// <param name="data">data</param>
		/// <returns>bool</returns>
		public bool isOpenEnded(EmployeeAttendanceData data)
		{
			bool isOpenEnded = false;
				
			if(data != null)
			{
				// A missing end date is stored as DateTime.MinValue. A null record counts as not
				// open-ended.
				isOpenEnded = data.getEndDate() == DateTime.MinValue;
			}
			
			return isOpenEnded;
		}
		
		
		/// <summary>
		/// Save EmployeeAttendanceData.
		/// </summary>
		/// <param name="data">EmployeeAttendanceData</param>
		/// <returns>bool</returns>
		public bool save(ref EmployeeAttendanceData data)
		{
			bool rtnValue = false;
			
			if(getEmployeeAttendanceManagerAdo() != null)
			{
				// Validation runs before the back end is called, so an invalid record throws
				// ArgumentException and nothing is saved.
				try
				{
					//validate data
					validateData(data);
					//save
					rtnValue = getEmployeeAttendanceManagerAdo().save(ref data);
				}
				catch(Exception exception)
				{
					throw exception;
				}
			}
			
			return rtnValue;
		}


		/// <summary>
		/// Update EmployeeAttendanceData.
		/// </summary>
		/// <param name="data">EmployeeAttendanceData</param>
		/// <returns>bool</returns>
		public bool update(EmployeeAttendanceData data)
		{
			bool rtnValue = false;
			
			if(getEmployeeAttendanceManagerAdo() != null)
			{
				// Uses the same validation as save, so an update cannot store a record that save
				// would refuse.
				try
				{
					//validate data
					validateData(data);
					//save
					rtnValue = getEmployeeAttendanceManagerAdo().update(data);
				}
				catch(Exception exception)
				{
					throw exception;
				}
			}
			
			return rtnValue;
		}


		/// <summary>
		/// Deletes EmployeeAttendanceData for the given id.
		/// </summary>
		/// <param name="id">the attendance id</param>
		/// <returns>bool</returns>
		public bool delete(long id)
		{
			bool rtnValue = false;

			if(getEmployeeAttendanceManagerAdo() != null)
			{
				try
				{
					rtnValue = getEmployeeAttendanceManagerAdo().delete(id);
				}
				catch(Exception exception)
				{
					throw exception;
				}
			}

			return rtnValue;
		}
		
		
		/// <summary>
		/// Sets the transferred to sage flag to true for the given EmployeeAttendanceData.
		/// </summary>
		/// <param name="data">EmployeeAttendanceData</param>
		/// <returns>bool</returns>
		public bool setAbsencesTransferredToSage(EmployeeAttendanceData data)
		{
			bool rtnValue = false;

			if(getEmployeeAttendanceManagerAdo() != null)
			{
				try
				{
					rtnValue = getEmployeeAttendanceManagerAdo().setAbsencesTransferredToSage(data);
				}
				catch(Exception exception)
				{
					throw exception;
				}
			}

			return rtnValue;
		}


		/// <summary>
		/// Validate the EmployeeAttendanceData before saving or updating.
		/// </summary>
		/// <param name="data">EmployeeAttendanceData</param>
		/// <returns>bool</returns>
		public bool validateData(EmployeeAttendanceData data)
		{
			bool rtnValue = true;
				
			if(data != null)
			{
				// An id of 0 or less counts as nothing chosen, so both category and reason are
				// required.
				if(data.getCategoryID() <= 0)
				{
					throw new ArgumentException("The Category cannot be blank.", "Category");
				}
				
				if(data.getReasonID() <= 0)
				{
					throw new ArgumentException("The Reason cannot be blank.", "Reason");
				}

				// The start date is required because the other date checks compare against it.
				if(data.getStartDate() == DateTime.MinValue)
				{
					throw new ArgumentException("The Start Date cannot be blank.", "Start Date");
				}
				
				// The end date is optional and is only checked when set. A start and end on the
				// same day passes, for example start 3 March and end 3 March.
				if(data.getEndDate() != DateTime.MinValue && data.getEndDate() < data.getStartDate())
				{
					throw new ArgumentException("The End Date cannot be before the Start Date.", "End Date");
				}
				
				// Whether a record is a holiday is decided by the back end. Holidays must have an
				// end date, while other absences may be open-ended.
				if(data.getEndDate() == DateTime.MinValue && isHoliday(data) == true)
				{
					throw new ArgumentException("The End Date must be entered for a holiday.", "End Date");
				}
				
				// The follow-up date is only checked when the follow-up flag is set and a date is
				// present. A follow-up on the start date itself is allowed.
				if(data.getFollowUpDate() != DateTime.MinValue && data.getFollowUp() == true && data.getFollowUpDate() < data.getStartDate())
				{
					throw new ArgumentException("The Follow Up Date cannot be before the Start Date.", "Follow Up Date");
				}
			}
			else
			{
				// A null record is refused here, so this method either returns true or throws and
				// never returns false.
				throw new ArgumentException("The object cannot be null.");
			}
			
			return rtnValue;
		}
	}
}
