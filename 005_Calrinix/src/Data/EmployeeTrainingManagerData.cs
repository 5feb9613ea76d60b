/*
 * Forwards training queries and writes to an injected IEmployeeTrainingManagerAdo, returning null,
 * 0 or false when none has been set. Before save or update it runs validateData, which throws
 * ArgumentException for a missing course, a missing start date or dates out of order, so such
 * records never reach the ado. getCourseStatus works out a red, yellow or green status for one
 * calrinixID and course from the course records fetched through the same wrapper.
 */
using System;
using System.Collections;
using Calrinix.Data.Interfaces;

namespace Calrinix.Data
{
	/// <summary>
	/// Summary description for EmployeeTrainingManagerData.
	/// </summary>
	public class EmployeeTrainingManagerData
	{
		private IEmployeeTrainingManagerAdo mAdo = null;

		public EmployeeTrainingManagerData()
		{
		}

		public void setEmployeeTrainingManagerAdo(IEmployeeTrainingManagerAdo m)
		{
			mAdo = m;
		}

		public IEmployeeTrainingManagerAdo getEmployeeTrainingManagerAdo()
		{
			return mAdo;
		}

		public EmployeeTrainingData getTraining(long id)
		{
			if (getEmployeeTrainingManagerAdo() != null)
				return getEmployeeTrainingManagerAdo().getTraining(id);

			return null;
		}

		public ArrayList getTrainingList()
		{
			if (getEmployeeTrainingManagerAdo() != null)
				return getEmployeeTrainingManagerAdo().getTrainingList();
		
			return null;
		}

		public ArrayList getEmployeeTrainingList(long calrinixID)
		{
			if (getEmployeeTrainingManagerAdo() != null)
				return getEmployeeTrainingManagerAdo().getEmployeeTrainingList(calrinixID);
			
			return null;
		}

		public ArrayList getEmployeeTrainingList(long calrinixID, long courseID)
		{
			if (getEmployeeTrainingManagerAdo() != null)
				return getEmployeeTrainingManagerAdo().getEmployeeTrainingList(calrinixID, courseID);
			
			return null;
		}

		public ArrayList getFollowUpList()
		{
			if (getEmployeeTrainingManagerAdo() != null)
				return getEmployeeTrainingManagerAdo().getFollowUpList();

			return null;
		}

		public ArrayList getFollowUpList(long calrinixID, DateTime startDate, DateTime endDate)
		{
			if (getEmployeeTrainingManagerAdo() != null)
				return getEmployeeTrainingManagerAdo().getFollowUpList(calrinixID, startDate, endDate);

			return null;
		}

		public int getRedTaskCount(long employeeID)
		{
			if (getEmployeeTrainingManagerAdo() != null)
				return getEmployeeTrainingManagerAdo().getRedTaskCount(employeeID);
			
			return 0;
		}

		public int getYellowTaskCount(long employeeID)
		{
			if (getEmployeeTrainingManagerAdo() != null)
				return getEmployeeTrainingManagerAdo().getYellowTaskCount(employeeID);
			
			return 0;
		}

		/// <summary>
		/// Walks the records from last to first and stops at the first passed one: green if it
		/// ended today or earlier, yellow if it ends later. An unpassed record ending after today
		/// sets yellow but the walk goes on. Red stays when nothing else applies, including a null
		/// or empty list. For records [passed, ended last year] then [failed, ends next month], the
		/// last gives yellow, then the passed one gives green and stops.
		/// </summary>
		public string getCourseStatus(long calrinixID, long courseID)
		{
			string retValue = "red";

			ArrayList courseList = getEmployeeTrainingList(calrinixID, courseID);

			if (courseList != null)
			{
				int n = courseList.Count;
				if (n > 0)
				{
					EmployeeTrainingData childData;

					// The result depends on list order: a passed record later in the list decides
					// the status before any earlier one is looked at.
					for (int i = n - 1; i >= 0; i--)
					{
						childData = courseList[i] as EmployeeTrainingData;
						if (childData != null)
						{
							bool passed = childData.getPassed();
							
							if (passed)
							{
								if (childData.getEndDate() <= DateTime.Today)
								{
									retValue = "green";
								}
								else
								{
									retValue = "yellow";
								
								}
								break;
							}
							else
							{
								// A failed record ending today or earlier changes nothing, so a
								// yellow set by a later record is kept.
								if (childData.getEndDate() > DateTime.Today)
								{
									retValue = "yellow";
								}
							}
						}
					}
				}
			}

			return retValue;
		}

		public bool save(ref EmployeeTrainingData data)
		{
			bool retValue = false;

			if (getEmployeeTrainingManagerAdo() != null)
			{		
				// Validation runs first, so an invalid or null object throws before the ado is
				// called.
				try	{ validateData(data); retValue = getEmployeeTrainingManagerAdo().save(ref data); }
				catch(Exception e) { throw(e); }
			}
			
			return retValue;
		}

		public bool update(EmployeeTrainingData data)
		{
			bool retValue = false;

			if (getEmployeeTrainingManagerAdo() != null)
			{
				try	{ validateData(data); retValue = getEmployeeTrainingManagerAdo().update(data); }
				catch(Exception e) { throw(e); }
			}
			
			return retValue;
		}

		public bool delete(long id)
		{
			bool retValue = false;

			if (getEmployeeTrainingManagerAdo() != null)
			{
				try	{ retValue = getEmployeeTrainingManagerAdo().delete(id); }
				catch(Exception e) { throw(e); }
			}

			return retValue;
		}

		/// <summary>
		/// Returns true or throws; the second ArgumentException argument names the field at fault.
		/// End date and follow-up date are optional, with DateTime.MinValue meaning unset, and are
		/// compared with the start date only when set. The follow-up date is checked only when the
		/// follow-up flag is on. A date equal to the start date passes, since only strictly earlier
		/// dates fail.
		/// </summary>
		private bool validateData(EmployeeTrainingData data)
		{
			if (data != null)
			{
				// A course id of zero or below counts as no course chosen.
				if (data.getCourseID() <= 0)
					throw new ArgumentException("The course cannot be blank.", "Course");
				if (data.getStartDate() == DateTime.MinValue)
					throw new ArgumentException("The value cannot be blank.", "Start Date");
				if ((data.getEndDate() != DateTime.MinValue) && (data.getEndDate() < data.getStartDate()))
					throw new ArgumentException("The End Date cannot be before the Start Date.", 
						"End Date");
				if ((data.getFollowUpDate() != DateTime.MinValue) && data.getFollowUp() && 
					(data.getFollowUpDate() < data.getStartDate()))
					throw new ArgumentException("The Follow Up Date cannot be before the Start Date.", 
						"Follow Up Date");						
			}
			else
			{
				throw new ArgumentException("The object cannot be null.");
			}

			return true;
		}//method
	}//class
}
