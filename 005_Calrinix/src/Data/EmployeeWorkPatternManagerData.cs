/*
 * Delegates work-pattern storage calls to an IEmployeeWorkPatternManagerAdo and counts working
 * days from the patterns. getNumberOfDays walks the dates one day at a time and adds half a day
 * for each working half. getTotalWorkingDays sums that count over a list of employees after
 * limiting each one's range to their own start and leaving dates. When no pattern is found, the
 * count uses a new EmployeeWorkPatternData, so the default Monday-to-Friday pattern applies.
 * Without an Ado, the lookups return null and save, update and delete return false.
 */
using System;
using System.Collections;

namespace Calrinix.Data
{
	public class EmployeeWorkPatternManagerData
	{
		private Calrinix.Data.Interfaces.IEmployeeWorkPatternManagerAdo mAdo;

		public EmployeeWorkPatternManagerData()
		{
		}

		public void setEmployeeWorkPatternManagerAdo(Calrinix.Data.Interfaces.IEmployeeWorkPatternManagerAdo m) 
		{
			mAdo = m;
		}
		
		public Calrinix.Data.Interfaces.IEmployeeWorkPatternManagerAdo getEmployeeWorkPatternManagerAdo() 
		{
			return mAdo;
		}

		public EmployeeWorkPatternData getWorkPattern(long id) 
		{
			if(getEmployeeWorkPatternManagerAdo() != null) 
			{
				return getEmployeeWorkPatternManagerAdo().getWorkPattern(id);
			}
			return null;
		}

		public ArrayList getWorkPatternList()
		{
			if(getEmployeeWorkPatternManagerAdo() != null) 
			{
				return getEmployeeWorkPatternManagerAdo().getWorkPatternList();
			}
			return null;
		}

		public EmployeeWorkPatternData getEmployeeWorkPattern(long calrinixID)
		{
			if(getEmployeeWorkPatternManagerAdo() != null) 
			{
				return getEmployeeWorkPatternManagerAdo().getEmployeeWorkPattern(calrinixID);
			}
			return null;
		}

		public double getNumberOfDays(long calrinixID, DateTime startDate, DateTime endDate) 
		{
			// If no Ado is set or no pattern is found, the lookup gives null, and the count then
			// uses the default pattern.
			return this.getNumberOfDays(this.getEmployeeWorkPattern(calrinixID), startDate, endDate);
		}

		public double getNumberOfDays(EmployeeWorkPatternData workPattern, DateTime startDate, DateTime endDate) 
		{
			/* 
			 * Go through the days between the two dates using the passed in working pattern and 
			 * count half a day for each morning and each afternoon worked.
			 */
			EmployeeWorkPatternData pattern = new EmployeeWorkPatternData();
			// Copying into a fresh object leaves the caller's pattern unchanged and replaces a
			// null pattern with the defaults.
			if(workPattern != null) 
			{
				workPattern.CopyTo(pattern);
			}
			double daysWorked = 0.0;
			TimeSpan difference = new TimeSpan(1,0,0,0);

			DateTime current = startDate;
			// Both ends are included, and the time of day is carried through each step. From a
			// Monday to the following Sunday, the default pattern gives 5 × (0.5 + 0.5) = 5.0. If
			// startDate is after endDate, the result is 0.
			while(current <= endDate) 
			{
				if(getWorkPattern(pattern, current.DayOfWeek, true)) 
				{
					daysWorked += 0.5;
				}
				if(getWorkPattern(pattern, current.DayOfWeek, false)) 
				{
					daysWorked += 0.5;
				}
				current = current + difference;
			}

			return daysWorked;
		}

		/// <summary>
		/// The final return of true applies only to a DayOfWeek value outside the seven named days.
		/// </summary>
		private bool getWorkPattern(EmployeeWorkPatternData data, DayOfWeek day, bool am) 
		{
			if(day == DayOfWeek.Monday) 
			{
				if(am) 
				{
					return data.getMondayAM();
				} 
				else 
				{
					return data.getMondayPM();
				}
			} 
			else if(day == DayOfWeek.Tuesday) 
			{
				if(am) 
				{
					return data.getTuesdayAM();
				} 
				else 
				{
					return data.getTuesdayPM();
				}
			} 
			else if(day == DayOfWeek.Wednesday) 
			{
				if(am) 
				{
					return data.getWednesdayAM();
				} 
				else 
				{
					return data.getWednesdayPM();
				}
			} 
			else if(day == DayOfWeek.Thursday) 
			{
				if(am) 
				{
					return data.getThursdayAM();
				} 
				else 
				{
					return data.getThursdayPM();
				}
			} 
			else if(day == DayOfWeek.Friday) 
			{
				if(am) 
				{
					return data.getFridayAM();
				} 
				else 
				{
					return data.getFridayPM();
				}
			} 
			else if(day == DayOfWeek.Saturday) 
			{
				if(am) 
				{
					return data.getSaturdayAM();
				} 
				else 
				{
					return data.getSaturdayPM();
				}
			} 
			else if(day == DayOfWeek.Sunday) 
			{
				if(am) 
				{
					return data.getSundayAM();
				} 
				else 
				{
					return data.getSundayPM();
				}
			} 
			return true;
		}

		/// <summary>
		/// Returns a copy of the first pattern for calrinixID, or null when the list is null or has no
		/// match.
		/// </summary>
		public EmployeeWorkPatternData getWorkPatternData(ArrayList patternList, long calrinixID) 
		{
			EmployeeWorkPatternData pattern = null;
			if(patternList != null) 
			{
				// The foreach casts every element, so the list must hold only
				// EmployeeWorkPatternData.
				foreach(EmployeeWorkPatternData data in patternList) 
				{
					if(data.getCalrinixID() == calrinixID) 
					{
						pattern = new EmployeeWorkPatternData();
						data.CopyTo(pattern);
						break;
					}
				}
			}
			return pattern;
		}

		public double getTotalWorkingDays(ArrayList employeeList, ArrayList leaverList, ArrayList patternList, DateTime startDate, DateTime endDate) 
		{

			double daysEntitled = 0;
			
			// A null pattern list is fetched once through the Ado and then reused for every
			// employee.
			if(patternList == null) 
			{
				patternList = this.getWorkPatternList();
			}
			
			if(employeeList != null) 
			{
				EmployeeWorkPatternData pattern = null;
				EmployeeLeaverData leaver = null;
				long calrinixID;
				DateTime start;
				DateTime end;
				foreach(EmployeeData employee in employeeList) 
				{
					calrinixID = employee.getID();
					pattern = getWorkPatternData(patternList, calrinixID);
					leaver = null;
					if(leaverList != null) 
					{
						foreach(EmployeeLeaverData data in leaverList) 
						{
							if(data.getCalrinixID() == calrinixID) 
							{
								leaver = new EmployeeLeaverData();
								data.CopyTo(leaver);
								break;
							}
						}
					}

					// The range starts at the employee's start date when that date is later than
					// startDate.
					if(startDate < employee.getStartDate()) 
					{
						start = employee.getStartDate();
					} 
					else 
					{
						start = startDate;
					}
					end = endDate;
					if(leaver != null) 
					{
						// The end is moved back only when the leaver flag is set and the leaving
						// date is before endDate. For example, with a range of days 1–30, a start
						// on day 10 and leaving on day 20, the count covers days 10–20.
						if(leaver.getLeaver() && endDate > leaver.getLeavingDate()) 
						{
							end = leaver.getLeavingDate();
						}
					}

					// Employees whose limited range is empty add nothing.
					if(start <= end) 
					{
						daysEntitled += getNumberOfDays(pattern, start, end);
					}
				}
			}
			return daysEntitled;
		}

		public bool save(ref EmployeeWorkPatternData data) 
		{
			bool retValue = false;
			if(getEmployeeWorkPatternManagerAdo() != null) 
			{
				try 
				{
					validateData(data);
					retValue = getEmployeeWorkPatternManagerAdo().save(ref data);
				} 
				catch(Exception ex) 
				{
					throw ex;
				}
			}
			return retValue;
		}

		public bool update(EmployeeWorkPatternData data)
		{
			bool retValue = false;
			if(getEmployeeWorkPatternManagerAdo() != null) 
			{
				try 
				{
					validateData(data);
					retValue = getEmployeeWorkPatternManagerAdo().update(data);
				} 
				catch(Exception ex) 
				{
					throw ex;
				}
			}
			return retValue;
		}

		public bool delete(long id) 
		{
			bool retValue = false;
			if(getEmployeeWorkPatternManagerAdo() != null) 
			{
				try 
				{
					retValue = getEmployeeWorkPatternManagerAdo().delete(id);
				} 
				catch(Exception ex) 
				{
					throw ex;
				}
			}
			return retValue;
		}

		private bool validateData(EmployeeWorkPatternData data) 
		{
			if(data == null) 
			{
				throw new ArgumentException("The object cannot be null.");
			}
			return true;
		}
	}
}
