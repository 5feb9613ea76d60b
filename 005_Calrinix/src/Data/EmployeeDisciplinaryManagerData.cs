using System;
using System.Collections;
using Calrinix.Data.Interfaces;

namespace Calrinix.Data
{
	/// <summary>
	/// Wraps an IEmployeeDisciplinaryManagerAdo. Without an ado set, reads return null and writes
	/// return false.
	/// </summary>
	public class EmployeeDisciplinaryManagerData
	{
		// implementation of the EmployeeDisciplinaryManager interface
		private IEmployeeDisciplinaryManagerAdo mAdo = null;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public EmployeeDisciplinaryManagerData()
		{
		}

		/// <summary>
		/// Sets the interface to be used for all database interaction.
		/// </summary>
		/// <param name="m"></param>
		public void setEmployeeDisciplinaryManagerAdo(IEmployeeDisciplinaryManagerAdo m) 
		{
			this.mAdo = m;
		}

		/// <summary>
		/// Returns the interface being used for all database interaction.
		/// </summary>
		/// <returns></returns>
		public IEmployeeDisciplinaryManagerAdo getEmployeeDisciplinaryManagerAdo() 
		{
			return this.mAdo;
		}

		/// <summary>
		/// Returns a disciplinary object by its unique identifier.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public EmployeeDisciplinaryData getDisciplinary(long id) 
		{	
			if (this.getEmployeeDisciplinaryManagerAdo() != null) 
			{				
				return this.getEmployeeDisciplinaryManagerAdo().getDisciplinary(id);
			}
			else 
			{
				return null;
			}
		}

		/// <summary>
		/// Returns a disciplinary object by the passed instance ID.
		/// </summary>
		/// <param name="instanceID"></param>
		/// <returns></returns>
		public EmployeeDisciplinaryData getDisciplinary(string instanceID) 
		{	
			// Looks up by instance id string rather than by numeric record id.
			if (this.getEmployeeDisciplinaryManagerAdo() != null) 
			{				
				return this.getEmployeeDisciplinaryManagerAdo().getDisciplinary(instanceID);
			}
			else 
			{
				return null;
			}
		}

		/// <summary>
		/// Returns a list of disciplinary objects.
		/// </summary>
		/// <returns></returns>
		public ArrayList getDisciplinaryList() 
		{	
			if (this.getEmployeeDisciplinaryManagerAdo() != null) 
			{				
				return this.getEmployeeDisciplinaryManagerAdo().getDisciplinaryList();
			}
			else 
			{
				return null;
			}
		}

		/// <summary>
		/// Returns a list of employee disciplinary objects.
		/// </summary>
		/// <param name="calrinixID"></param>
		/// <returns></returns>
		public ArrayList getEmployeeDisciplinaryList(long calrinixID) 
		{	
			if (this.getEmployeeDisciplinaryManagerAdo() != null) 
			{				
				return this.getEmployeeDisciplinaryManagerAdo().getEmployeeDisciplinaryList(calrinixID);
			}
			else 
			{
				return null;
			}
		}

		#region Save, Update & Delete

		/// <summary>
		/// Creates a new disciplinary object.
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public bool save(ref EmployeeDisciplinaryData data) 
		{
			bool result = false;
			if (this.getEmployeeDisciplinaryManagerAdo() != null) 
			{				
				try 
				{
					// validate data
					this.validateData(data);

					// data is passed by ref so the ado can hand back the saved object.
					result = this.getEmployeeDisciplinaryManagerAdo().save(ref data);
				} 
				catch (Exception e) 
				{
					throw e;
				}
			}
			return result;
		}

		/// <summary>
		/// Updates an existing disciplinary object.
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public bool update(EmployeeDisciplinaryData data) 
		{
			bool result = false;
			if (this.getEmployeeDisciplinaryManagerAdo() != null) 
			{				
				try 
				{
					// validate data
					this.validateData(data);

					result = this.getEmployeeDisciplinaryManagerAdo().update(data);
				} 
				catch (Exception e) 
				{
					throw e;
				}
			}
			return result;
		}

		/// <summary>
		/// Deletes an existing disciplinary object.
		/// </summary>
		/// <param name="instanceID"></param>
		/// <returns></returns>
		public bool delete(string instanceID) 
		{
			// Neither delete overload validates its argument; it goes straight to the ado.
			bool result = false;
			if (this.getEmployeeDisciplinaryManagerAdo() != null) 
			{				
				try 
				{
					result = this.getEmployeeDisciplinaryManagerAdo().delete(instanceID);
				} 
				catch (Exception e) 
				{
					throw e;
				}
			}
			return result;
		}

		/// <summary>
		/// Deletes an existing disciplinary object.
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public bool delete(EmployeeDisciplinaryData data) 
		{
			bool result = false;
			if (this.getEmployeeDisciplinaryManagerAdo() != null) 
			{				
				try 
				{
					result = this.getEmployeeDisciplinaryManagerAdo().delete(data);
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
		private bool validateData(EmployeeDisciplinaryData data) 
		{
			// Rules: outcome id positive, start date set, expiry not before the start date.
			// Failure is signalled only by ArgumentException.
			if (data != null) 
			{	
				if (data.getOutcomeID() <= 0) 
				{
					throw new ArgumentException("The Outcome cannot be blank.", "Outcome");
				}
				if (data.getStartDate() == DateTime.MinValue) 
				{
					throw new ArgumentException("The Start Date cannot be blank.", "Start Date");
				}

				// A MinValue expiry means no expiry. An expiry equal to the start date is allowed;
				// only an earlier one is rejected.
				if ((data.getExpiryDate() > DateTime.MinValue) &&
					(data.getStartDate() > data.getExpiryDate())) 
				{
					throw new ArgumentException("The Expiry Date cannot be before the Start Date.", "Expiry Date");
				}
			}
			else
			{
				throw new ArgumentException("The object cannot be null.");
			}
			// Always true once validation passes; callers learn of failure only through the
			// exception.
			return true;
		}
	}
}
