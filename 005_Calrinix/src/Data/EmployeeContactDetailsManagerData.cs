using System;
using System.Collections;
using System.Collections.Generic;
using Calrinix.Data.Interfaces;

namespace Calrinix.Data
{
	/// <summary>
	/// Controls the contact details of the employees.
	/// </summary>
	public class EmployeeContactDetailsManagerData
	{
		private IEmployeeContactDetailsManagerAdo mAdo;

		public EmployeeContactDetailsManagerData()
		{
		}

		public void setEmployeeContactDetailsManagerAdo(IEmployeeContactDetailsManagerAdo m)
		{
			mAdo = m;
		}

		public IEmployeeContactDetailsManagerAdo getEmployeeContactDetailsManagerAdo()
		{
			return mAdo;
		}

		public EmployeeContactDetailsData getContactDetails(long id)
		{
			if (getEmployeeContactDetailsManagerAdo() != null)
				return getEmployeeContactDetailsManagerAdo().getContactDetails(id);
			return null;
		}

		public List<EmployeeContactDetailsData> getContactDetailsList()
		{
			if (getEmployeeContactDetailsManagerAdo() != null)
				return Calrinix.Utils.Generics.ConvertToList<EmployeeContactDetailsData>(getEmployeeContactDetailsManagerAdo().getContactDetailsList());
			return null;
		}

		public ArrayList getEmployeeContactDetailsList(long calrinixID)
		{
			if (getEmployeeContactDetailsManagerAdo() != null)
				return getEmployeeContactDetailsManagerAdo().getEmployeeContactDetailsList(calrinixID);
			return null;
		}

		public EmployeeContactDetailsData getMainContactDetails(long calrinixID)
		{
			if (getEmployeeContactDetailsManagerAdo() != null)
				return getEmployeeContactDetailsManagerAdo().getMainContactDetails(calrinixID);
			return null;
		}

		public bool save(ref EmployeeContactDetailsData data)
		{
			bool OK = false;
			if (getEmployeeContactDetailsManagerAdo() != null)
			{
				try
				{
					validateData(data);
					OK = getEmployeeContactDetailsManagerAdo().save(ref data);
				}
				catch (Exception e)
				{
					throw e;
				}
			}
			return OK;
		}

		public bool update(EmployeeContactDetailsData data)
		{
			bool OK = false;
			if (getEmployeeContactDetailsManagerAdo() != null)
			{
				try
				{
					validateData(data);
					OK = getEmployeeContactDetailsManagerAdo().update(data);
				}
				catch (Exception e)
				{
					throw e;
				}
			}
			return OK;
		}

		public bool delete(long id)
		{
			bool OK = false;
			if (getEmployeeContactDetailsManagerAdo() != null)
			{
				try
				{
					OK = getEmployeeContactDetailsManagerAdo().delete(id);
				}
				catch (Exception e)
				{
					throw e;
				}
			}
			return OK;
		}

		/// <summary>
		/// Returns true or throws ArgumentException; it never returns false.
		/// </summary>
		private bool validateData(EmployeeContactDetailsData data)
		{
			if (data != null)
			{
			}
			else
				throw new ArgumentException("The object cannot be null.");
			return true;
		}
	}
}
