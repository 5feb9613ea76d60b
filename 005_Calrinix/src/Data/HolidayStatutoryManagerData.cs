using System;
using System.Collections;

using Calrinix.Data.Interfaces;

namespace Calrinix.Data
{
	/// <summary>
	/// Summary description for HolidayStatutoryManagerData.
	/// </summary>
	public class HolidayStatutoryManagerData
	{ 
		#region Member Variables
		/// <summary>
		/// Without an Ado, reads return null, saves and deletes return false, dateConflict returns
		/// true and datesInDifferentHolidayYears returns false.
		/// </summary>
		private IHolidayStatutoryManagerAdo mAdo;
		#endregion Member Variables
		
		#region Constructors
		public HolidayStatutoryManagerData()
		{
		}
		#endregion Constructors
		
		#region Setters

		/// <summary>
		/// Sets the Ado.
		/// </summary>
		/// <remarks>
		/// This method sets the Ado for the HolidayStatutory Manager Data Class.
		/// </remarks>
		/// <param name="m">The IHolidayStatutoryManagerAdo object</param>
		public void setHolidayStatutoryManagerAdo(IHolidayStatutoryManagerAdo m)
		{
			mAdo = m;
		}
		#endregion Setters

		#region Getters
		
		/// <summary>
		/// Gets the HolidayStatutory Manager Ado object.
		/// </summary>
		/// <remarks>
		/// This method gets the holidayStatutory Manager Ado.
		/// </remarks>
		/// <returns> The IHolidayStatutoryManagerAdo object.</returns>
		public IHolidayStatutoryManagerAdo getHolidayStatutoryManagerAdo()
		{
			return mAdo;
		}

		/// <summary>
		/// Gets the HolidayStatutory Data object.
		/// </summary>
		/// <remarks>
		/// This method gets the HolidayStatutoryData object.
		/// </remarks>
		/// <returns>The HolidayStatutoryData object.</returns>
		public HolidayStatutoryData getHolidayStatutory(long id)
		{

			if (getHolidayStatutoryManagerAdo() != null)
			{
				return getHolidayStatutoryManagerAdo().getHolidayStatutory(id);
			} 
			else
			{
				return null;
			}
		}


		/// <summary>
		/// Gets the HolidayStatutory List Data object.
		/// </summary>
		/// <remarks>
		/// This method gets the HolidayStatutory List Data object.
		/// </remarks>
		/// <param name="startDate">The start date</param>
		/// <param name="endDate">The end date</param>
		/// <returns>The HolidayStatutory Data object.</returns>
		public ArrayList getHolidayStatutoryList(DateTime startDate, DateTime endDate)
		{

			if (getHolidayStatutoryManagerAdo() != null)
			{
				return getHolidayStatutoryManagerAdo().getHolidayStatutoryList(startDate, endDate);
			} 
			else
			{
				return null;
			}
		}


		/// <summary>
		/// Checks conflict.
		/// </summary>
		/// <remarks>
		///	This method checks whether there is a conflict with the dates
		/// currently being saved to the dates with the existing holidays.
		/// </remarks>
		/// <param name="data">The HolidayStatutoryData object.</param>
		/// <returns>A Boolean (true for conflict, false for no confilct).</returns>
		public bool	dateConflict(HolidayStatutoryData	data) 
		{
			// Without an Ado this answers true, treating the dates as conflicting.
			if (getHolidayStatutoryManagerAdo() != null)
			{
				return getHolidayStatutoryManagerAdo().dateConflict(data);
			}

			return true;
		}

		/// <summary>
		/// Checks whether the dates are in different Holiday years.
		/// </summary>
		/// <remarks>
		/// This method checks whether the dates are in different Holiday years.
		/// </remarks>
		/// <param name="startDate">The start date</param>
		/// <param name="endDate">The end date</param>
		/// <returns>A Boolean (true for different years, false for the same year).</returns>
		public bool	datesInDifferentHolidayYears(DateTime startDate, DateTime endDate) 
		{
			// Without an Ado this answers false, treating the dates as being in the same holiday
			// year.
			if (getHolidayStatutoryManagerAdo() != null)
			{
				return getHolidayStatutoryManagerAdo().datesInDifferentHolidayYears(startDate, endDate);
			}

			return false;
		}
		/// <summary>
		/// saves bulk HolidayYear data.
		/// </summary>
		/// <remarks>
		/// This method inserts a HolidayYear records into the database.
		/// </remarks>
		/// <param name="startDate">The start date</param>
		/// <param name="endDate">The end date</param>
		/// <param name="list">The list containing HolidayYear objects.</param>
		/// <returns>A Boolean isSuccess (false for unsuccessful save, true for successful).</returns>
		public bool saveHolidays(DateTime startDate, DateTime endDate, ArrayList list)
		{
			bool isSuccess = false;
			if (getHolidayStatutoryManagerAdo() != null)
			{
				try
				{
					// Bulk save does not call validateData, so these entries are not checked here
					// for name, date order, holiday year or overlap.
					isSuccess = getHolidayStatutoryManagerAdo().saveHolidays(startDate, endDate, list);
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}

			return isSuccess;
		}

		/// <summary>
		/// saves a HolidayStatutory.
		/// </summary>
		/// <remarks>
		/// This method inserts a HolidayStatutory record into the database.
		/// </remarks>
		/// <param name="data">The HolidayStatutoryData object</param>
		/// <returns>A Boolean isSuccess (false for unsuccessful save, true for successful).</returns>
		public bool save(ref HolidayStatutoryData data)
		{
			bool isSuccess = false;
			if (getHolidayStatutoryManagerAdo() != null)
			{
				try
				{
					// Validation throws ArgumentException on the first failed rule, so invalid
					// data never reaches the Ado.
					validateData(data);
					isSuccess = getHolidayStatutoryManagerAdo().save(ref data);
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}
			return isSuccess;
		}
		
		/// <summary>
		/// Updates a HolidayStatutory.
		/// </summary>
		/// <remarks>
		/// This method updates a HolidayStatutory record into the database.
		/// </remarks>
		/// <param name="data">The HolidayStatutoryData object</param>
		/// <returns>A Boolean isSuccess (false for unsuccessful save, true for successful).</returns>
		public bool update(HolidayStatutoryData data)
		{
			bool isSuccess = false;
			if (getHolidayStatutoryManagerAdo() != null)
			{
				try
				{
					// Update runs the same checks as save, including the overlap check against
					// existing holidays.
					validateData(data);
					isSuccess = getHolidayStatutoryManagerAdo().update(data);
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}
			return isSuccess;
		}
		
		/// <summary>
		/// Deletes a HolidayStatutory.
		/// </summary>
		/// <remarks>
		/// This method removes a HolidayStatutory from the database.
		/// </remarks>
		/// <param name="id">HolidayStatutory id to be deleted</param>
		/// <returns>A Boolean isSuccess (false for unsuccessful delete, true for successful).</returns>
		public bool delete(long id)
		{
			bool isSuccess = false;
			if (getHolidayStatutoryManagerAdo() != null)
			{
				try
				{
					isSuccess = getHolidayStatutoryManagerAdo().delete(id);
				}
				catch (Exception ex)
				{
					throw ex;
				}
			}
			return isSuccess;
		}
		#endregion Getters

		/// <summary>
		/// Validate the data.
		/// </summary>
		/// <remarks>
		/// This method checks the input validation.
		/// </remarks>
		/// <param name="data">HolidayStatutory object to be validated</param>
		/// <returns>A Boolean isValid (false for inavlid data, true for valid data).</returns>
		private bool validateData(HolidayStatutoryData data)
		{
			// Returns true or throws; it never returns false. The local checks run before the two
			// Ado lookups, in the order null, name, blank dates, date order, holiday year,
			// overlap.
			bool isValid = true;
			if (data != null) 
			{
				if (data.getName().Length == 0)
				{
					// The second argument is the paramName carried by the exception, naming the
					// field that failed.
					throw new ArgumentException("The Name cannot be blank.", "Name");
				}

				DateTime startDate = data.getStartDate();
				DateTime endDate = data.getEndDate();
				// DateTime.MinValue stands for an unset date.
				if (startDate == DateTime.MinValue)
				{
					throw new ArgumentException("The date cannot be blank.", "Start Date");
				}
				if (endDate == DateTime.MinValue)
				{
					throw new ArgumentException("The date cannot be blank.", "End Date");
				}
				// Equal dates pass, so a one-day holiday has the same start and end.
				if (endDate < startDate)
				{
					throw new ArgumentException("The End Date cannot be before the Start Date.", "End Date");
				}
				if (datesInDifferentHolidayYears(startDate, endDate))
				{
					throw new ArgumentException("The dates must be in the same holiday year.", "End Date");
				}
				if (dateConflict(data))
				{
					throw new ArgumentException("The dates cannot overlap with an existing holiday.", "Start Date");
				}

			}			
			else 
			{
				throw new ArgumentException("The object cannot be null.");
			}
			return isValid;

		}
	}
}
