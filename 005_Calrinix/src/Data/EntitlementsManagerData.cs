/*
 * Puts validation in front of an IEntitlementsManagerAdo and passes every call on to it.
 * setEntitlementsManagerAdo must be called first. Until then, reads return null or 0, the boolean
 * checks return false, and save, update and delete return false without running validateData. save
 * and update pass the record to the data object only after validateData accepts it. Any
 * ArgumentException from validation, and any exception from the data object, is thrown again to
 * the caller.
 */
using System;
using System.Collections;
using Calrinix.Data.Interfaces;

namespace Calrinix.Data
{
	/// <summary>
	/// Summary description for EntitlementsManagerData.
	/// </summary>
	public class EntitlementsManagerData
	{
		private IEntitlementsManagerAdo mAdo;
		
		public EntitlementsManagerData()
		{
		}

		public void setEntitlementsManagerAdo(IEntitlementsManagerAdo m)
		{
			mAdo = m;
		}

		public IEntitlementsManagerAdo getEntitlementsManagerAdo()
		{
			return mAdo;
		}

		public EntitlementsData getEntitlements(long id)
		{
			EntitlementsData data = null;
			if (getEntitlementsManagerAdo() != null)
				data = getEntitlementsManagerAdo().getEntitlements(id);

			return data;
		}

		/// <summary>
		/// Returns an ArrayList of EntitlementsData.
		/// </summary>
		/// <returns></returns>
		public ArrayList getEntitlementsList()
		{
			ArrayList list = null;

			if (getEntitlementsManagerAdo() != null)
				list = getEntitlementsManagerAdo().getEntitlementsList();

			return list;
		}

		/// <summary>
		/// Returns the number of annual entitlement days, or 0 when no data access object is set.
		/// </summary>
		/// <returns></returns>
		public double getNormalEntitlement()
		{
			if (getEntitlementsManagerAdo() != null)
				return getEntitlementsManagerAdo().getNormalEntitlement();
			else
				return 0;
		}

		/// <summary>
		/// Specifies the number of annual entitlement days.
		/// </summary>
		/// <param name="entitlement">The number of normal entitlement days.</param>
		/// <returns></returns>
		public bool setNormalEntitlement(double entitlement)
		{
			// The && stops early, so with no data object this returns false and makes no call.
			return (getEntitlementsManagerAdo() != null) && 
				getEntitlementsManagerAdo().setNormalEntitlement(entitlement);
		}

		public bool isUniqueMonthAndDay(long id, int month, int day)
		{
			return (getEntitlementsManagerAdo() != null) && 
				getEntitlementsManagerAdo().isUniqueMonthAndDay(id, month, day);
		}
		
		public bool save(ref EntitlementsData data)
		{
			bool result = false;

			if (getEntitlementsManagerAdo() != null)
			{
				try 
				{
					// Validation runs before the data call, so a rejected record throws before
					// anything is sent to the data object.
					validateData(data);
					result = getEntitlementsManagerAdo().save(ref data);
				}
				catch(Exception e)
				{
					// The exception is thrown again here, so the caller sees the validation error
					// or data failure instead of a false result.
					throw e;
				}
			}
			return result;
		}

		public bool update(EntitlementsData data)
		{
			bool result = false;

			if (getEntitlementsManagerAdo() != null)
			{
				try 
				{
					validateData(data);
					result = getEntitlementsManagerAdo().update(data);
				}
				catch(Exception e)
				{
					throw e;
				}
			}
			return result;
		}

		public bool delete(long id)
		{
			bool result = false;
			if (getEntitlementsManagerAdo() != null) 
			{
				try 
				{
					result = getEntitlementsManagerAdo().delete(id);
				}
				catch(Exception e)
				{
					throw e;
				}
			}
			return result;
		}

		/// <summary>
		/// Either returns true or throws an ArgumentException, so it never returns false. The
		/// checks run in order: null, month range, day range, day limit for the month, then
		/// uniqueness.
		/// </summary>
		private bool validateData(EntitlementsData data)
		{
			if (data != null)
			{
				// Validate month
				int month = data.getMonth();
				if (month <= 0 || month > 12)
				{
					throw new ArgumentException("Invalid month.", "month");
				}
				
				// Validate day
				int day = data.getDay();
				if (day <= 0 || day > 31)
				{
					throw new ArgumentException("Invalid day.", "day");
				}
				
				// Validate day per month
				if ((month == 2 && day > 29)
					|| (month == 4 && day > 30)
					|| (month == 6 && day > 30)
					|| (month == 9 && day > 30)
					|| (month == 11 && day > 30))
				{
					throw new ArgumentException("Invalid day for the month.", "day");
				}
				
				// Validate month and day uniqueness
				if (!isUniqueMonthAndDay(data.getID(), month, day))
				{
					throw new ArgumentException("The month and day have already been used.", "month");
				}
			}
			else
			{
				throw new ArgumentException("The object cannot be null.");
			}
			return true;
		}
	}
}
