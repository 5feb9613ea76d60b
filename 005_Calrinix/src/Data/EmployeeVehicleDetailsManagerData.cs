using System;
using System.Collections;
using Calrinix.Data.Interfaces;

namespace Calrinix.Data
{
	/// <summary>
	/// Wraps an IEmployeeVehicleDetailsManagerAdo. Without an ado set, lists return null, counts
	/// return 0 and writes return false.
	/// </summary>
	public class EmployeeVehicleDetailsManagerData
	{
		// implementation of the EmployeeVehicleDetailsManager interface
		private IEmployeeVehicleDetailsManagerAdo mAdo = null;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public EmployeeVehicleDetailsManagerData()
		{
		}

		/// <summary>
		/// Sets the interface to be used for all database interaction.
		/// </summary>
		/// <param name="m"></param>
		public void setEmployeeVehicleDetailsManagerAdo(IEmployeeVehicleDetailsManagerAdo m) 
		{
			this.mAdo = m;
		}

		/// <summary>
		/// Returns the interface being used for all database interaction.
		/// </summary>
		/// <returns></returns>
		public IEmployeeVehicleDetailsManagerAdo getEmployeeVehicleDetailsManagerAdo() 
		{
			return this.mAdo;
		}

		/// <summary>
		/// Returns a vehicle details object by its unique identifier.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public EmployeeVehicleDetailsData getVehicleDetails(long id) 
		{	
			if (this.getEmployeeVehicleDetailsManagerAdo() != null) 
			{				
				return this.getEmployeeVehicleDetailsManagerAdo().getVehicleDetails(id);
			}
			else 
			{
				return null;
			}
		}

		/// <summary>
		/// Returns a list of vehicle details objects.
		/// </summary>
		/// <returns></returns>
		public ArrayList getVehicleDetailsList() 
		{	
			if (this.getEmployeeVehicleDetailsManagerAdo() != null) 
			{				
				return this.getEmployeeVehicleDetailsManagerAdo().getVehicleDetailsList();
			}
			else 
			{
				return null;
			}
		}

		/// <summary>
		/// Returns a list of employee vehicle details objects.
		/// </summary>
		/// <param name="calrinixID"></param>
		/// <returns></returns>
		public ArrayList getEmployeeVehicleDetailsList(long calrinixID) 
		{	
			if (this.getEmployeeVehicleDetailsManagerAdo() != null) 
			{				
				return this.getEmployeeVehicleDetailsManagerAdo().getEmployeeVehicleDetailsList(calrinixID);
			}
			else 
			{
				return null;
			}
		}


		/// <summary>
		/// Returns a list of employee vehicle details objects that have an attached follow up.
		/// </summary>
		/// <returns></returns>
		public ArrayList getFollowUpList() 
		{	
			if (this.getEmployeeVehicleDetailsManagerAdo() != null) 
			{				
				return this.getEmployeeVehicleDetailsManagerAdo().getFollowUpList();
			}
			else 
			{
				return null;
			}
		}

		/// <summary>
		/// Returns a list of employee vehicle details objects that have an attached follow up.
		/// </summary>
		/// <param name="calrinixID"></param>
		/// <param name="startDate"></param>
		/// <param name="endDate"></param>
		/// <returns></returns>
		public ArrayList getFollowUpList(long calrinixID, DateTime startDate, DateTime endDate) 
		{	
			if (this.getEmployeeVehicleDetailsManagerAdo() != null) 
			{				
				return this.getEmployeeVehicleDetailsManagerAdo().getFollowUpList(calrinixID, startDate, endDate);
			}
			else 
			{
				return null;
			}
		}


		/// <summary>
		/// Returns the number of red tasks for the passed employee.
		/// </summary>
		/// <param name="employeeID"></param>
		/// <returns></returns>
		public int getRedTaskCount(long employeeID) 
		{	
			if (this.getEmployeeVehicleDetailsManagerAdo() != null) 
			{				
				return this.getEmployeeVehicleDetailsManagerAdo().getRedTaskCount(employeeID);
			}
			else 
			{
				// Zero here cannot be told apart from an employee with no red tasks.
				return 0;
			}
		}

		/// <summary>
		/// Returns the number of yellow tasks for the passed employee.
		/// </summary>
		/// <param name="employeeID"></param>
		/// <returns></returns>
		public int getYellowTaskCount(long employeeID) 
		{	
			if (this.getEmployeeVehicleDetailsManagerAdo() != null) 
			{				
				return this.getEmployeeVehicleDetailsManagerAdo().getYellowTaskCount(employeeID);
			}
			else 
			{
				// Zero here cannot be told apart from an employee with no yellow tasks.
				return 0;
			}
		}


		/// <summary>
		/// Creates a new vehicle details object.
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public bool save(ref EmployeeVehicleDetailsData data) 
		{
			bool result = false;
			if (this.getEmployeeVehicleDetailsManagerAdo() != null) 
			{				
				try 
				{
					// validate data
					this.validateData(data);

					// data is passed by ref so the ado can hand back the saved object.
					result = this.getEmployeeVehicleDetailsManagerAdo().save(ref data);
				} 
				catch (Exception e) 
				{
					throw e;
				}
			}
			return result;
		}

		/// <summary>
		/// Updates an existing vehicle details object.
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public bool update(EmployeeVehicleDetailsData data) 
		{
			bool result = false;
			if (this.getEmployeeVehicleDetailsManagerAdo() != null) 
			{				
				try 
				{
					// validate data
					this.validateData(data);

					result = this.getEmployeeVehicleDetailsManagerAdo().update(data);
				} 
				catch (Exception e) 
				{
					throw e;
				}
			}
			return result;
		}

		/// <summary>
		/// Deletes an existing vehicle details object.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public bool delete(long id) 
		{
			// Delete does no validation; the id goes straight to the ado.
			bool result = false;
			if (this.getEmployeeVehicleDetailsManagerAdo() != null) 
			{				
				try 
				{
					result = this.getEmployeeVehicleDetailsManagerAdo().delete(id);
				} 
				catch (Exception e) 
				{
					throw e;
				}
			}
			return result;
		}

		/// <summary>
		/// Validation.
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		private bool validateData(EmployeeVehicleDetailsData data) 
		{
			// Rules: start date required; end date optional; follow-up date checked only when set
			// and the follow-up flag is on. DateTime.MinValue stands for a blank date. Failure is
			// signalled only by ArgumentException.
			bool result = true;	
			if (data != null) 
			{			
				if (data.getStartDate() == DateTime.MinValue) 
				{
					throw new ArgumentException("The value cannot be blank.", "Start Date");
				}
				// A MinValue end date means open-ended. A set end date equal to the start date is
				// allowed; only an earlier one is rejected.
				if (data.getEndDate() != DateTime.MinValue)
				{
					if (data.getEndDate() < data.getStartDate())
					{
						throw new ArgumentException("The End Date cannot be before the Start Date.", "End Date");
					}
				}
				// A follow-up date with the flag off is not checked, e.g. start 10 May with
				// follow-up 1 May passes when getFollowUp() is false.
				if (data.getFollowUpDate() != DateTime.MinValue)
				{
					if (data.getFollowUp())
					{
						if (data.getFollowUpDate() < data.getStartDate())
						{
							throw new ArgumentException("The Follow Up Date cannot be before the Start Date.", "Follow Up Date");
						}
					}
				}
			}
			else
			{
				throw new ArgumentException("The object cannot be null.");
			}

			return result;
		}
	}
}
