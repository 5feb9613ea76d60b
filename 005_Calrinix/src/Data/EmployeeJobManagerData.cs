using System;
using System.Collections;
using Calrinix.Data.Interfaces;

namespace Calrinix.Data
{
	/// <summary>
	/// Wraps an IEmployeeJobManagerAdo. Without an ado set, reads return null, and writes and
	/// checks return false.
	/// </summary>
	public class EmployeeJobManagerData
	{
		// implementation of the EmployeeJobManager interface
		private IEmployeeJobManagerAdo mAdo = null;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public EmployeeJobManagerData()
		{
		}

		/// <summary>
		/// Sets the interface to be used for all database interaction.
		/// </summary>
		/// <param name="m"></param>
		public void setEmployeeJobManagerAdo(IEmployeeJobManagerAdo m) 
		{
			this.mAdo = m;
		}

		/// <summary>
		/// Returns the interface being used for all database interaction.
		/// </summary>
		/// <returns></returns>
		public IEmployeeJobManagerAdo getEmployeeJobManagerAdo() 
		{
			return this.mAdo;
		}

		/// <summary>
		/// Returns a job object by its unique identifier.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public EmployeeJobData getEmployeeJob(long id) 
		{	
			if (this.getEmployeeJobManagerAdo() != null) 
			{				
				return this.getEmployeeJobManagerAdo().getEmployeeJob(id);
			}
			else 
			{
				return null;
			}
		}

		/// <summary>
		/// Returns the job object of the passed employee on the passed date.
		/// </summary>
		/// <param name="calrinixID"></param>
		/// <param name="date"></param>
		/// <returns></returns>
		public EmployeeJobData getEmployeeJob(long calrinixID, DateTime date) 
		{	
			// Looks up the job held by the employee on the given date, unlike the single-argument
			// overload, which looks up by record id.
			if (this.getEmployeeJobManagerAdo() != null) 
			{				
				return this.getEmployeeJobManagerAdo().getEmployeeJob(calrinixID, date);
			}
			else 
			{
				return null;
			}
		}

		/// <summary>
		/// Returns the latest job object for the passed employee.
		/// </summary>
		/// <param name="calrinixID"></param>
		/// <returns></returns>
		public EmployeeJobData getLatestJob(long calrinixID)
		{
			if (this.getEmployeeJobManagerAdo() != null) 
			{				
				return this.getEmployeeJobManagerAdo().getLatestJob(calrinixID);
			}
			else 
			{
				return null;
			}
		}

		/// <summary>
		/// Returns a list of job objects.
		/// </summary>
		/// <returns></returns>
		public ArrayList getJobList() 
		{	
			if (this.getEmployeeJobManagerAdo() != null) 
			{				
				return this.getEmployeeJobManagerAdo().getJobList();
			}
			else 
			{
				return null;
			}
		}

		/// <summary>
		/// Returns a list of employee job objects.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public ArrayList getEmployeeJobList(long id) 
		{	
			if (this.getEmployeeJobManagerAdo() != null) 
			{				
				return this.getEmployeeJobManagerAdo().getEmployeeJobList(id);
			}
			else 
			{
				return null;
			}
		}

		/// <summary>
		/// Return the department and location id's for the current position.
		/// </summary>
		/// <param name="employeeID"></param>
		/// <param name="departmentID"></param>
		/// <param name="locationID"></param>
		/// <returns></returns>
		public bool getDepartmentAndLocation(long employeeID, ref long departmentID, ref long locationID) 
		{
			// && short-circuits: with no ado this returns false and leaves departmentID and
			// locationID unchanged.
			return (this.getEmployeeJobManagerAdo() != null) && this.getEmployeeJobManagerAdo().getDepartmentAndLocation(employeeID, ref departmentID, ref locationID);
		}

		#region Save, Update & Delete

		/// <summary>
		/// Creates a new job object.
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public bool save(ref EmployeeJobData data) 
		{
			bool result = false;
			if (this.getEmployeeJobManagerAdo() != null) 
			{				
				try 
				{
					// validate data
					this.validateData(data);

					result = this.getEmployeeJobManagerAdo().save(ref data);
				} 
				catch (Exception e) 
				{
					throw e;
				}
			}
			return result;
		}

		/// <summary>
		/// Updates an existing job object.
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public bool update(EmployeeJobData data) 
		{
			bool result = false;
			if (this.getEmployeeJobManagerAdo() != null) 
			{				
				try 
				{
					// validate data
					this.validateData(data);

					result = this.getEmployeeJobManagerAdo().update(data);
				} 
				catch (Exception e) 
				{
					throw e;
				}
			}
			return result;
		}

		/// <summary>
		/// Deletes an existing job object.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public bool delete(long id) 
		{
			bool result = false;
			if (this.getEmployeeJobManagerAdo() != null) 
			{				
				try 
				{
					result = this.getEmployeeJobManagerAdo().delete(id);
				} 
				catch (Exception e) 
				{
					throw e;
				}
			}
			return result;
		}

		#endregion

		/// <summary>
		/// Validation.
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		private bool validateData(EmployeeJobData data) 
		{
			// Rules: start date required; end date optional and not before the start date.
			// DateTime.MinValue stands for a blank date.
			bool result = true;	
			if (data != null) 
			{			
				if (data.getStartDate() == DateTime.MinValue) 
				{
					throw new ArgumentException("The value cannot be blank.", "Start Date");
				}
				// A MinValue end date means the job has no end. An end date equal to the start
				// date is allowed.
				if (data.getEndDate() != DateTime.MinValue)
				{
					if (data.getEndDate() < data.getStartDate())
					{
						throw new ArgumentException("The End Date cannot be before the Start Date.", "End Date");
					}
				}
			}
			else
			{
				throw new ArgumentException("The object cannot be null.");
			}

			return result;
		}

		/// <summary>
		/// Checks for existing follow ups on the passed employee where the date is later than
		/// the passed end date.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="endDate"></param>
		/// <returns></returns>
		public bool CheckForFollowups(long id, DateTime endDate)
		{
			bool result = false;
			
			// With no ado this returns false, the same as no later follow-ups found.
			if (this.getEmployeeJobManagerAdo() != null) 
			{				
				try 
				{
					result = this.getEmployeeJobManagerAdo().checkForFollowUps(id, endDate);
				} 
				catch (Exception e) 
				{
					throw e;
				}
			}
			return result;
		}

		/// <summary>
		/// Checks to see if the last job has no end date and returns true if it does (an error).
		/// </summary>
		/// <param name="employeeID"></param>
		/// <returns></returns>
		public bool CheckForPreviousEndDate(long employeeID)
		{
			// True means the previous job has no end date, which is an error. With no ado the
			// result is false, so the check passes.
			bool result = false;
			
			if (this.getEmployeeJobManagerAdo() != null) 
			{				
				try 
				{
					result = this.getEmployeeJobManagerAdo().checkForPreviousJobEndDate(employeeID);
				} 
				catch (Exception e) 
				{
					throw e;
				}
			}
			return result;
		}

		/// <summary>
		/// Checks for existing jobs that might intersect with the passed dates.
		/// </summary>
		/// <param name="id"></param>
		/// <param name="startDate"></param>
		/// <param name="endDate"></param>
		/// <returns></returns>
		public bool checkForExistingJob(long id, DateTime startDate, DateTime endDate)
		{
			bool result = false;
			
			// With no ado this returns false, so callers see no overlapping job.
			if (this.getEmployeeJobManagerAdo() != null) 
			{				
				try 
				{
					result = this.getEmployeeJobManagerAdo().checkForExistingJob(id, startDate, endDate);
				} 
				catch (Exception e) 
				{
					throw e;
				}
			}
			return result;
		}
	}
}
