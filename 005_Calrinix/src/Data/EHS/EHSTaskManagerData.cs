using System;
using System.Collections;
using System.Diagnostics;
using System.IO;
using System.Xml;
using Calrinix.Data.Interfaces.EHS;
using Calrinix.Data.Enums;
using Calrinix.Xml.EHS;

namespace Calrinix.Data.EHS
{
	/// <summary>
	/// Summary description for TaskManager.
	/// </summary>
	public class EHSTaskManagerData
	{
		/// <summary>
		/// Stays null until setEHSTaskManagerAdo is called. Until then every lookup returns null,
		/// the counts return 0, and save, update and delete return false without touching storage.
		/// </summary>
		private IEHSTaskManagerAdo mAdo;
		/// <summary>
		/// The default constructor
		/// </summary>
		public EHSTaskManagerData()
		{
		}
		/// <summary>
		/// Sets the selected Access Database ADO. 
		/// </summary>
		/// <mehtod>setAccessDatabase</method>
		/// <param name="m">the IEHSTaskManagerAdo object</param>
		public void setEHSTaskManagerAdo(IEHSTaskManagerAdo m)
		{
			mAdo = m;
		}
		/// <summary>
		/// Gets the TaskManagerAdo object. 
		/// </summary>
		/// <method>getTaskManagerAdo</method>
		/// <returns>the IEHSTaskManagerAdo object</returns>
		public IEHSTaskManagerAdo getEHSTaskManagerAdo()
		{
			return mAdo;
		}
		/// <summary>
		/// Gets an EHSTaskData object by id from the 
		/// task database. 
		/// </summary>
		/// <mehtod>getEHSTask</method>
		/// <param name="id">the task ID</param>
		/// <returns>the EHSTaskData object</returns>
		public EHSTaskData getEHSTask(long id)
		{
			if(getEHSTaskManagerAdo() != null)
			{
				return getEHSTaskManagerAdo().getEHSTask(id);
			}
			return null;
		}
		/// <summary>
		/// Gets an EHSTaskData object from the task database
		/// by SRA Hazard ID.  
		/// </summary>
		/// <mehtod>getEHSTaskForSRAHazard</method>
		/// <param name="sraHazardID">the SRA hazard ID</param>
		/// <returns>the EHSTaskData object</returns>
		public EHSTaskData getEHSTaskForSRAHazard(long hazardID)
		{
			if(getEHSTaskManagerAdo() != null)
			{
				return getEHSTaskManagerAdo().getEHSTaskForSRAHazard(hazardID);
			}
			return null;
		}
		/// <summary>
		/// Gets an ArrayList of EHSTaskData objects from the 
		/// task database. 
		/// </summary>
		/// <mehtod>getTaskList</method>
		/// <returns>the ArrayList of EHSTaskData objects</returns>
		public ArrayList getEHSTaskList()
		{
			if(getEHSTaskManagerAdo() != null)
			{
				return getEHSTaskManagerAdo().getEHSTaskList();
			}
			return null;
		}
		/// <summary>
		/// Gets an ArrayList of customer EHSTaskData objects from the 
		/// task database. 
		/// </summary>
		/// <mehtod>getEHSCustomerTaskList</method>
		/// <returns>the ArrayList of EHSTaskData objects</returns>
		public ArrayList getEHSCustomerTaskList()
		{
			if(getEHSTaskManagerAdo() != null)
			{
				return getEHSTaskManagerAdo().getEHSCustomerTaskList();
			}
			return null;
		}
		/// <summary>
		/// Gets an ArrayList of EHSTaskData objects from the 
		/// task database given the criteria. 
		/// </summary>
		/// <mehtod>getEHSTaskList</method>
		/// <param name="status">the status</param>
		/// <param name="startDate">the start date</param>
		/// <param name="endDate">the end date</param>
		/// <param name="categoryID">the category ID</param>
		/// <param name="assignTo">the assignee</param>
		/// <param name="userID">the user ID</param>
		/// <param name="locationID">the location ID</param>
		/// <returns>the ArrayList of EHSTaskData objects</returns>
		public ArrayList getEHSTaskList(ActionPlanStatus status, DateTime startDate, DateTime endDate, long categoryID, string assignTo, string userID, long locationID)
		{
			if(getEHSTaskManagerAdo() != null)
			{
				return getEHSTaskManagerAdo().getEHSTaskList(status, startDate, endDate, categoryID, assignTo, userID, locationID);
			}
			return null;
		}
		/// <summary>
		/// Gets an the count of customer EHSTaskData objects from the 
		/// task database. 
		/// </summary>
		/// <mehtod>getCustomerTaskCount</method>
		/// <param name="countChecked">a flag indicating to count 
		/// checked or unchecked tasks</param>
		/// <returns>the count of EHSTaskData objects</returns>
		public int getCustomerTaskCount(bool countChecked)
		{
			if(getEHSTaskManagerAdo() != null)
			{
				return getEHSTaskManagerAdo().getCustomerTaskCount(countChecked);
			}
			return 0;
		}
		/// <summary>
		/// Gets the count of the red tasks. 
		/// </summary>
		/// <mehtod>getRedCount</method>
		/// <param name="userID">the user ID</param>
		/// <returns>the count of red tasks</returns>
		public int getRedCount(string userID)
		{
			if(getEHSTaskManagerAdo() != null)
			{
				return getEHSTaskManagerAdo().getRedCount(userID);
			}
			return 0;
		}
		/// <summary>
		/// Gets the count of the amber tasks. 
		/// </summary>
		/// <mehtod>getYellowCount</method>
		/// <param name="userID">the user ID</param>
		/// <returns>the count of amber tasks</returns>
		public int getYellowCount(string userID)
		{
			if(getEHSTaskManagerAdo() != null)
			{
				return getEHSTaskManagerAdo().getYellowCount(userID);
			}
			return 0;
		}
		/// <summary>
		/// Gets the next due date of the given EHS task. 
		/// </summary>
		/// <mehtod>getNextDueDate</method>
		/// <param name="data">the EHSTaskData object(task)
		/// </param>
		/// <returns>the next due date</returns>
		public DateTime getNextDueDate(EHSTaskData data)
		{
			// A null task, or a pattern this switch does not know, leaves today's date as the
			// result.
			DateTime returnDate = DateTime.Today;

			if(data != null)
			{
				DateTime taskDueDate = data.getDueDate();
				// Pattern codes run from 1 to 4. Any other value falls through with today, which
				// the check below raises to the due date when that is later.
				switch(data.getPattern())
				{
					case 1: //Daily
						returnDate = getNextDailyDate(data);
						break;
					case 2: //Weekly
						returnDate = getNextWeeklyDate(data);
						break;
					case 3: //Monthly
						returnDate = getNextMonthlyDate(data);
						break;
					case 4: //Yearly
						returnDate = getNextYearlyDate(data);
						break;
				}
				//if the task date is less than the tasks due date
				//then set the return date to the due date.
				if(returnDate < taskDueDate)
				{
					returnDate = taskDueDate;
				}
			}

			return returnDate;
		}
		/// <summary>
		/// Gets the next task date for a daily pattern. 
		/// </summary>
		/// <mehtod>getNextDailyDate</method>
		/// <param name="data">the EHSTaskData object(task)
		/// </param>
		/// <returns>the next date</returns>
		private DateTime getNextDailyDate(EHSTaskData data)
		{
			DateTime returnDate = DateTime.Today;

			if(data != null)
			{
				DateTime taskDueDate = data.getDueDate();
				if(data.getDailyOption() == 0)
				{
					// Every N days from the current due date. N = 0 gives the due date back, and a
					// negative N gives an earlier date, which getNextDueDate then lifts to the due
					// date.
					returnDate = taskDueDate.AddDays(data.getDailyDays());
				}
				else
				{
					// Any option other than 0 means "every weekday": step one day, then skip
					// Saturday and Sunday. A task due on a Friday moves to the following Monday.
					returnDate = taskDueDate.AddDays(1);
					while((returnDate.DayOfWeek == DayOfWeek.Sunday)
						||(returnDate.DayOfWeek == DayOfWeek.Saturday))
					{
						returnDate = returnDate.AddDays(1);
					}
				}
			}

			return returnDate;
		}
		/// <summary>
		/// Gets the next task date for a weekly pattern. 
		/// </summary>
		/// <mehtod>getNextWeeklyDate</method>
		/// <param name="data">the EHSTaskData object(task)
		/// </param>
		/// <returns>the next date</returns>
		private DateTime getNextWeeklyDate(EHSTaskData data)
		{
			DateTime returnDate = DateTime.Today;

			if(data != null)
			{
				DateTime taskDueDate = data.getDueDate();
				// Jump N weeks ahead, then walk back one day at a time to the configured weekday
				// (the value is cast to DayOfWeek, Sunday = 0). For example, due on a Wednesday, 1
				// week, Monday wanted: the date goes +7 days to a Wednesday, then back 2 days to
				// the Monday.
				returnDate = taskDueDate.AddDays(7 * data.getWeeklyWeeks());
				DayOfWeek taskDayOfWeek = (DayOfWeek)data.getWeeklyDay();
				// The walk stops once it drops below the due date. With 0 weeks and a different
				// weekday, the result lands one day before the due date, and getNextDueDate raises
				// it back.
				while((returnDate.DayOfWeek != taskDayOfWeek)
					&&(returnDate >= taskDueDate))
				{
					returnDate = returnDate.AddDays(-1);
				}
			}

			return returnDate;
		}
		/// <summary>
		/// Gets the next task date for a monthly pattern. 
		/// </summary>
		/// <mehtod>getNextMonthlyDate</method>
		/// <param name="data">the EHSTaskData object(task)
		/// </param>
		/// <returns>the next date</returns>
		private DateTime getNextMonthlyDate(EHSTaskData data)
		{
			DateTime returnDate = DateTime.Today;

			if(data != null)
			{
				DateTime taskDueDate = data.getDueDate();
				if(data.getMonthlyOption() == 0)
				{
					int taskDay = data.getMonthlyDays();
					// AddMonths only selects the target month. The day is then replaced by
					// monthlyDays.
					returnDate = taskDueDate.AddMonths(data.getMonthlyMonths1());
					// Clamps the day to the month's length, so day 31 gives the 30th in a 30-day
					// month. Only the upper end is clamped, so a day of 0 or less throws from the
					// DateTime constructor.
					taskDay = Math.Min(taskDay, System.DateTime.DaysInMonth(returnDate.Year, returnDate.Month));
					returnDate = new DateTime(returnDate.Year, returnDate.Month, taskDay);
				}
				else
				{
					// Option 1 means "the Nth day of a given type in the month", where N is
					// monthlyTime and 0 means the last one.
					returnDate = taskDueDate.AddMonths(data.getMonthlyMonths2());
					int taskTime = data.getMonthlyTime();
					int taskDayType = data.getMonthlyDayType();
					if(taskTime == 0)
					{
						// For the DAY type the last calendar day is taken as is, so the search
						// loop below never runs.
						bool found = (taskDayType == (int)WeekdayLastWeek.DAY);
						returnDate = new DateTime(returnDate.Year, returnDate.Month, System.DateTime.DaysInMonth(returnDate.Year, returnDate.Month));
						// Walks back from the month's last day. A negative day type is only
						// matched as WEEKDAY or WEEKENDDAY; any other value is compared with the
						// DayOfWeek number.
						while((returnDate >= taskDueDate)&&(!found))
						{
							if(taskDayType < 0)
							{
								if(((taskDayType == (int)WeekdayLastWeek.WEEKDAY)
									&&((returnDate.DayOfWeek != DayOfWeek.Sunday)
									&&(returnDate.DayOfWeek != DayOfWeek.Saturday)))
									||((taskDayType == (int)WeekdayLastWeek.WEEKENDDAY)
									&&((returnDate.DayOfWeek == DayOfWeek.Sunday)
									||(returnDate.DayOfWeek == DayOfWeek.Saturday))))
								{
									found = true;
								}
							}
							else
							{
								if(taskDayType == (int)returnDate.DayOfWeek)
								{
									found = true;
								}
							}
							if(!found)
							{
								returnDate = returnDate.AddDays(-1);
							}
						}
					}
					else
					{
						if(taskDayType == (int)WeekdayLastWeek.DAY)
						{
							// monthlyTime is used as the day number unclamped. Unlike option 0, a
							// day beyond the month's length throws here.
							returnDate = new DateTime(returnDate.Year, returnDate.Month, taskTime);
						}
						else
						{
							int count = 0;
							// Counts matching days from the 1st. For the 2nd Tuesday, each Tuesday
							// bumps the count, and the date stops on the one that reaches 2.
							returnDate = new DateTime(returnDate.Year, returnDate.Month, 1);
							while(count < taskTime)
							{
								if(((taskDayType == (int)WeekdayLastWeek.WEEKDAY)
									&&((returnDate.DayOfWeek != DayOfWeek.Sunday)
									&&(returnDate.DayOfWeek != DayOfWeek.Saturday)))
									||((taskDayType == (int)WeekdayLastWeek.WEEKENDDAY)
									&&((returnDate.DayOfWeek == DayOfWeek.Sunday)
									||(returnDate.DayOfWeek == DayOfWeek.Saturday)))
									||(taskDayType == (int)returnDate.DayOfWeek))
								{
									count++;
								}
								// The date only advances while more matches are needed, so it
								// stays on the Nth match.
								if(count < taskTime)
								{
									returnDate = returnDate.AddDays(1);
								}
							}	
						}
					}
				}
			}

			return returnDate;
		}
		/// <summary>
		/// Gets the next task date for a yearly pattern. 
		/// </summary>
		/// <mehtod>getNextYearlyDate</method>
		/// <param name="data">the EHSTaskData object(task)
		/// </param>
		/// <returns>the next date</returns>
		private DateTime getNextYearlyDate(EHSTaskData data)
		{
			DateTime returnDate = DateTime.Today;

			if(data != null)
			{
				DateTime taskDueDate = data.getDueDate();
				if(data.getYearlyOption() == 0)
				{
					int taskMonth = data.getYearlyMonth1();
					int taskDay = data.getYearlyDay();
					// Starts in the due date's year. The loop only ends on a date strictly after
					// the due date.
					int taskYear = taskDueDate.Year;
					bool found = false;
					while(!found)
					{
						try
						{
							// An impossible day throws, such as 29 in February of a non-leap year
							// or 31 in a 30-day month. The catch lowers the day by one and
							// retries, so the date settles on that month's last day.
							returnDate = new DateTime(taskYear, taskMonth, taskDay);
						}
						catch(Exception e)
						{
							Trace.WriteLine(e.Message);
							taskDay--;
							continue;
						}
						if(returnDate <= taskDueDate)
						{
							// The configured day is restored before trying the next year, because
							// the lowered day may only have suited the year just tried.
							taskDay = data.getYearlyDay();
							taskYear++;
						}
						else
						{
							found = true;
						}
					}
				}
				else
				{
					int taskMonth = data.getYearlyMonth2();
					int taskTime = data.getYearlyTime();
					int taskDayType = data.getYearlyDayType();
					if(taskTime == 0)
					{
						bool found = (taskDayType == (int)WeekdayLastWeek.DAY);
						// "Last" search: start on the month's last day in the due date's year.
						returnDate = new DateTime(taskDueDate.Year, taskMonth, System.DateTime.DaysInMonth(taskDueDate.Year, taskMonth));
						if(returnDate < taskDueDate)
						{
							// That month has already passed this year, so the same month next year
							// is used.
							returnDate = returnDate.AddYears(1);
						}
						while((returnDate >= taskDueDate)&&(!found))
						{
							if(taskDayType < 0)
							{
								if(((taskDayType == (int)WeekdayLastWeek.WEEKDAY)
									&&((returnDate.DayOfWeek != DayOfWeek.Sunday)
									&&(returnDate.DayOfWeek != DayOfWeek.Saturday)))
									||((taskDayType == (int)WeekdayLastWeek.WEEKENDDAY)
									&&((returnDate.DayOfWeek == DayOfWeek.Sunday)
									||(returnDate.DayOfWeek == DayOfWeek.Saturday))))
								{
									found = true;
								}
							}
							else
							{
								if(taskDayType == (int)returnDate.DayOfWeek)
								{
									found = true;
								}
							}
							if(!found)
							{
								returnDate = returnDate.AddDays(-1);
							}
						}
					}
					else
					{
						if(taskDayType == (int)WeekdayLastWeek.DAY)
						{
							// yearlyTime is the day number and is not clamped to the month. A date
							// equal to the due date is kept here and handled by the check further
							// down.
							returnDate = new DateTime(taskDueDate.Year, taskMonth, taskTime);
							if(returnDate < taskDueDate)
							{
								returnDate = returnDate.AddYears(1);
							}
						}
						else
						{
							int count = 0;
							// Counts matching days forward from the 1st of the month, with the
							// same matching rule as the monthly pattern.
							returnDate = new DateTime(taskDueDate.Year, taskMonth, 1);
							if(returnDate.AddMonths(1) <= taskDueDate)
							{
								returnDate = returnDate.AddYears(1);
							}
							while(count < taskTime)
							{
								if(((taskDayType == (int)WeekdayLastWeek.WEEKDAY)
									&&((returnDate.DayOfWeek != DayOfWeek.Sunday)
									&&(returnDate.DayOfWeek != DayOfWeek.Saturday)))
									||((taskDayType == (int)WeekdayLastWeek.WEEKENDDAY)
									&&((returnDate.DayOfWeek == DayOfWeek.Sunday)
									||(returnDate.DayOfWeek == DayOfWeek.Saturday)))
									||(taskDayType == (int)returnDate.DayOfWeek))
								{
									count++;
								}
								if(count < taskTime)
								{
									returnDate = returnDate.AddDays(1);
								}
							}	
						}
					}
					//check that we have not got same day as task due date
					if(returnDate <= taskDueDate)
					{
						//add a month and re-call the yearly method
						data.setDueDate(returnDate.AddMonths(1));
						// The recursion reads the moved due date, so the task object passed in
						// comes back with that changed due date.
						returnDate = getNextYearlyDate(data);
					}
				}
			}

			return returnDate;
		}

		#region XML
		/// <summary>
		/// export the task data to XML file
		/// </summary>
		/// <param name="file">the full path to the </param>
		/// <returns>the file</returns>
		public bool exportToXml(String file)
		{
			// Exports every task, whatever its status.
			return exportToXml(file, false);
		}
		/// <summary>
		/// export the task data to XML file
		/// </summary>
		/// <param name="file">the full path to the </param>
		/// <param name="activeOnly">flag to indicate only exporting active tasks</param>
		/// <returns>the file</returns>
		public bool exportToXml(String file, bool activeOnly)
		{
			bool done = false;
			try
			{
				ArrayList list = null;
				if(activeOnly)
				{
					// Asks for ACTIVE tasks, passing MinValue dates, zero IDs and empty strings
					// for the other criteria.
					list = getEHSTaskList(ActionPlanStatus.ACTIVE, DateTime.MinValue, DateTime.MinValue, 0, string.Empty, string.Empty, 0);
				}
				else
				{
					list = getEHSTaskList();
				}
				if(list != null)
				{
					XmlEHSTaskWriter writer = new XmlEHSTaskWriter(file);
					if(writer.openWriter())
					{
						foreach(EHSTaskData data in list)
						{
							// The arguments are positional. Their order must stay in step with
							// addElement and with the getters readFromXml calls on the parser.
							writer.addElement(data.getID(), (long)data.getStatus(), data.getSubject(), data.getLocationID(), data.getCategoryID(), data.getDueDate(), data.getAmberWarning(), data.getRedWarning(), data.getAssignTo(), data.getNotes(), data.getPattern(),
								data.getDailyOption(), data.getDailyDays(), data.getWeeklyWeeks(), data.getWeeklyDay(), data.getMonthlyOption(), data.getMonthlyDays(), data.getMonthlyMonths1(), data.getMonthlyTime(), data.getMonthlyDayType(), data.getMonthlyMonths2(), data.getYearlyOption(),
								data.getYearlyMonth1(), data.getYearlyDay(), data.getYearlyTime(), data.getYearlyDayType(), data.getYearlyMonth2(), data.getCorrectiveActions(), data.getUserID(), data.getSraHazardID(), data.getCustomerChecked());
						}
						// The writer is only closed when openWriter succeeded.
						writer.closeWriter();
						done = true;
					}
				}
			}
			catch(Exception e)
			{
				throw e;
			}
			return done;
		}
		/// <summary>
		/// read the task data from a XML file
		/// </summary>
		/// <param name="file">the full path to the file</param>
		/// <returns>the task data</returns>
		public ArrayList readFromXml(String file)
		{
			// A missing file gives an empty list, not null.
			ArrayList list = new ArrayList();
			try
			{
				if(File.Exists(file))
				{
					XmlEHSTaskParser parser = new XmlEHSTaskParser();
					parser.getXml(file);
					XmlNodeList nodeList = parser.getElementList();
					if(nodeList != null)
					{
						foreach(XmlElement element in nodeList)
						{
							EHSTaskData data = new EHSTaskData();
							// Every field is parsed strictly. The first value that is missing or
							// malformed throws, and the whole import is abandoned, including tasks
							// already read.
							data.setID(long.Parse(parser.getTaskID(element)));
							data.setStatus(int.Parse(parser.getStatus(element)));
							data.setSubject(parser.getSubject(element));
							data.setLocationID(long.Parse(parser.getLocationID(element)));
							data.setCategoryID(long.Parse(parser.getCategoryID(element)));
							// DateTime.Parse uses the current culture, so the date text must be
							// readable under the culture the import runs in.
							data.setDueDate(DateTime.Parse(parser.getDueDate(element)));
							data.setAmberWarning(int.Parse(parser.getAmberWarning(element)));
							data.setRedWarning(int.Parse(parser.getRedWarning(element)));
							data.setAssignTo(parser.getAssignTo(element));
							data.setNotes(parser.getNotes(element));
							data.setPattern(int.Parse(parser.getPattern(element)));
							data.setDailyOption(int.Parse(parser.getDailyOption(element)));
							data.setDailyDays(int.Parse(parser.getDailyDays(element)));
							data.setWeeklyWeeks(int.Parse(parser.getWeeklyWeeks(element)));
							data.setWeeklyDay(int.Parse(parser.getWeeklyDay(element)));
							data.setMonthlyOption(int.Parse(parser.getMonthlyOption(element)));
							data.setMonthlyDays(int.Parse(parser.getMonthlyDays(element)));
							data.setMonthlyMonths1(int.Parse(parser.getMonthlyMonths1(element)));
							data.setMonthlyTime(int.Parse(parser.getMonthlyTime(element)));
							data.setMonthlyDayType(int.Parse(parser.getMonthlyDayType(element)));
							data.setMonthlyMonths2(int.Parse(parser.getMonthlyMonths2(element)));
							data.setYearlyOption(int.Parse(parser.getYearlyOption(element)));
							data.setYearlyMonth1(int.Parse(parser.getYearlyMonth1(element)));
							data.setYearlyDay(int.Parse(parser.getYearlyDay(element)));
							data.setYearlyTime(int.Parse(parser.getYearlyTime(element)));
							data.setYearlyDayType(int.Parse(parser.getYearlyDayType(element)));
							data.setYearlyMonth2(int.Parse(parser.getYearlyMonth2(element)));
							data.setCorrectiveActions(parser.getCorrectiveActions(element));
							data.setUserID(parser.getUserID(element));
							data.setSraHazardID(long.Parse(parser.getSraHazardID(element)));
							// Boolean.Parse accepts only "True" or "False", in any letter case.
							data.setCustomerChecked(Boolean.Parse(parser.getCustomerChecked(element)));
							list.Add(data);
						}
					}
				}
			}
			catch(Exception e)
			{
				throw e;
			}
			return list;
		}
		#endregion
		
		/// <summary>
		/// Save the task in the task db. 
		/// </summary>
		/// <mehtod>save</method>
		/// <param name="data">the EHSTaskData object</param>
		/// <returns>true if saved</returns>
		public bool save(ref EHSTaskData data)
		{
			bool done = false;
			if(getEHSTaskManagerAdo() != null)
			{
				try
				{
					// validateData reports problems only by throwing. Nothing is written unless it
					// passes.
					validateData(data);
					// data is passed by ref so the ADO call can hand a changed reference back to
					// the caller.
					done = getEHSTaskManagerAdo().save(ref data);
				}
				catch(Exception e)
				{
					throw e;
				}
			}
			return done;
		}
		/// <summary>
		/// Update the task in the task db. 
		/// </summary>
		/// <mehtod>update</method>
		/// <param name="data">the EHSTaskData object</param>
		/// <returns>true if updated</returns>
		public bool update(EHSTaskData data)
		{
			bool done = false;
			if(getEHSTaskManagerAdo() != null)
			{
				try
				{
					validateData(data);
					done = getEHSTaskManagerAdo().update(data);
				}
				catch(Exception e)
				{
					throw e;
				}
			}
			return done;
		}
		/// <summary>
		/// Deletes a task. 
		/// </summary>
		/// <mehtod>delete</method>
		/// <param name="id">the task ID</param>
		/// <returns>true if deleted</returns>
		public bool delete(long id)
		{
			bool done = false;
			if(getEHSTaskManagerAdo() != null)
			{
				try
				{
					done = getEHSTaskManagerAdo().delete(id);
				}
				catch(Exception e)
				{
					throw e;
				}
			}
			return done;
		}

		/// <summary>
		/// Validates the task data. 
		/// </summary>
		/// <mehtod>validateData</method>
		/// <param name="data">the EHSTaskData object</param>
		/// <returns>true if the data is valid</returns>
		private bool validateData(EHSTaskData data)
		{
			bool valid = true;
			if(data != null)
			{
				// Each rule throws an ArgumentException naming the field, so the first failing
				// field stops the save or update.
				if(data.getSubject().Length == 0)
				{
					throw new ArgumentException("The value cannot be blank.", "Subject");
				}
				// A location ID of 0 counts as not set.
				if(data.getLocationID() == 0)
				{
					throw new ArgumentException("The value cannot be blank.", "Location");
				}
				if(data.getDueDate() == DateTime.MinValue)
				{
					throw new ArgumentException("The value cannot be blank.", "Due Date");
				}
				// Amber must be strictly greater than red. Amber 7 with red 3 passes; equal values
				// fail.
				if(data.getAmberWarning() <= data.getRedWarning())
				{
					throw new ArgumentException("The amber warning must be greater than the red warning.", "Amber Warning");
				}
			}
			else
			{
				throw new ArgumentException("The object cannot be null.");
			}
			return valid;
		}
	}
}
