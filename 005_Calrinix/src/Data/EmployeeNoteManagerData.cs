using System;
using System.Collections;
using Calrinix.Data.Interfaces;

namespace Calrinix.Data
{
	/// <summary>
	/// Wraps an IEmployeeNoteManagerAdo. Without an ado set, lists return null, counts return 0 and
	/// writes return false.
	/// </summary>
	public class EmployeeNoteManagerData
	{
		// implementation of the EmployeeNoteManager interface
		private IEmployeeNoteManagerAdo mAdo = null;

		/// <summary>
		/// Default constructor.
		/// </summary>
		public EmployeeNoteManagerData()
		{
		}

		/// <summary>
		/// Sets the interface to be used for all database interaction.
		/// </summary>
		/// <param name="m"></param>
		public void setNoteManagerAdo(IEmployeeNoteManagerAdo m) 
		{
			this.mAdo = m;
		}

		/// <summary>
		/// Returns the interface being used for all database interaction.
		/// </summary>
		/// <returns></returns>
		public IEmployeeNoteManagerAdo getNoteManagerAdo() 
		{
			return this.mAdo;
		}

		/// <summary>
		/// Returns a note object by its unique identifier.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public EmployeeNoteData getNote(long id) 
		{	
			if (this.getNoteManagerAdo() != null) 
			{				
				return this.getNoteManagerAdo().getNote(id);
			}
			else 
			{
				return null;
			}
		}

		/// <summary>
		/// Returns a list of employee note objects.
		/// </summary>
		/// <param name="categoryID"></param>
		/// <param name="startDate"></param>
		/// <param name="endDate"></param>
		/// <param name="followUpOnly"></param>
		/// <returns></returns>
		public ArrayList getNoteList(long categoryID, DateTime startDate, DateTime endDate, bool followUpOnly)
		{
			if (this.getNoteManagerAdo() != null) 
			{				
				return this.getNoteManagerAdo().getNoteList(categoryID, startDate, endDate, followUpOnly);
			}
			else 
			{
				return null;
			}
		}

		/// <summary>
		/// Returns a list of employee notes that have an attached follow up.
		/// </summary>
		/// <returns></returns>
		public ArrayList getFollowUpList() 
		{	
			if (this.getNoteManagerAdo() != null) 
			{				
				return this.getNoteManagerAdo().getFollowUpList();
			}
			else 
			{
				return null;
			}
		}

		/// <summary>
		/// Returns a list of employee notes that have an attached follow up.
		/// </summary>
		/// <param name="calrinixID"></param>
		/// <param name="startDate"></param>
		/// <param name="endDate"></param>
		/// <returns></returns>
		public ArrayList getFollowUpList(long calrinixID, DateTime startDate, DateTime endDate) 
		{	
			if (this.getNoteManagerAdo() != null) 
			{				
				return this.getNoteManagerAdo().getFollowUpList(calrinixID, startDate, endDate);
			}
			else 
			{
				return null;
			}
		}

		/// <summary>
		/// Returns a list of notes for a given employee.
		/// </summary>
		/// <param name="calrinixID"></param>
		/// <returns></returns>
		public ArrayList getEmployeeNoteList(long calrinixID) 
		{	
			if (this.getNoteManagerAdo() != null) 
			{				
				return this.getNoteManagerAdo().getEmployeeNoteList(calrinixID);
			}
			else 
			{
				return null;
			}
		}

		/// <summary>
		/// Returns the count of employees who have an interim appraisal scheduled.
		/// </summary>
		/// <returns></returns>
		public int countEmployeesWithAppraisalScheduled()
		{
			// Zero without an ado is the same value as no appraisals scheduled.
			if (this.getNoteManagerAdo() != null) 
			{				
				return this.getNoteManagerAdo().countEmployeesWithAppraisalScheduled();
			}
			else 
			{
				return 0;
			}
		}

		/// <summary>
		/// Returns the number of red tasks for the passed employee.
		/// </summary>
		/// <param name="employeeID"></param>
		/// <returns></returns>
		public int getRedTaskCount(long employeeID)
		{
			if (this.getNoteManagerAdo() != null)
			{				
				return this.getNoteManagerAdo().getRedTaskCount(employeeID);
			}
			else 
			{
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
			if (this.getNoteManagerAdo() != null) 
			{				
				return this.getNoteManagerAdo().getYellowTaskCount(employeeID);
			}
			else 
			{
				return 0;
			}
		}

		#region Save, Update & Delete

		/// <summary>
		/// Creates a new note object.
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public bool save(ref EmployeeNoteData data) 
		{
			bool result = false;
			if (this.getNoteManagerAdo() != null) 
			{				
				try 
				{
					// validate data
					this.validateData(data);

					// data is passed by ref so the ado can hand back the saved object.
					result = this.getNoteManagerAdo().save(ref data);
				} 
				catch (Exception e) 
				{
					throw e;
				}
			}
			return result;
		}

		/// <summary>
		/// Updates an existing note object.
		/// </summary>
		/// <param name="data"></param>
		/// <returns></returns>
		public bool update(EmployeeNoteData data) 
		{
			bool result = false;
			if (this.getNoteManagerAdo() != null) 
			{				
				try 
				{
					// validate data
					this.validateData(data);

					result = this.getNoteManagerAdo().update(data);
				} 
				catch (Exception e) 
				{
					throw e;
				}
			}
			return result;
		}

		/// <summary>
		/// Deletes an existing note object.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public bool delete(long id) 
		{
			bool result = false;
			if (this.getNoteManagerAdo() != null) 
			{				
				try 
				{
					result = this.getNoteManagerAdo().delete(id);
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
		private bool validateData(EmployeeNoteData data) 
		{
			// Rules: category id positive, notes non-empty, note date set, follow-up date not
			// before the note date when both date and flag are set. Failure is signalled only by
			// ArgumentException.
			bool result = true;	
			if (data != null) 
			{
				// Category ids of zero or below count as no category chosen.
				if (data.getNoteTypeID() <= 0) 
				{
					throw new ArgumentException("The Note Category cannot be blank.", "Category");
				}
				// Only an empty string is rejected; notes of spaces alone pass.
				if (data.getNotes().Length == 0) 
				{
					throw new ArgumentException("The notes cannot be blank.", "Notes");
				}
				if (data.getNoteDateTime() == DateTime.MinValue) 
				{
					throw new ArgumentException("The value cannot be blank.", "Date");
				}

				if (data.getFollowUpDate() != DateTime.MinValue)
				{
					if (data.getFollowUp())
					{
						// The comparison uses the full note date and time. A follow-up at 09:00 on
						// the same day as a 14:00 note is rejected.
						if (data.getFollowUpDate() < data.getNoteDateTime())
						{
							throw new ArgumentException("The Follow Up Date cannot be before the Note Date.", "Follow Up Date");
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
