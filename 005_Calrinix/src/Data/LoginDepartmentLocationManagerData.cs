using System;
using System.Collections;
using System.Collections.Generic;
using Calrinix.Data.Interfaces;

namespace Calrinix.Data
{
	/// <summary>
	/// Controls the departments and locations each login may see.
	/// </summary>
	public class LoginDepartmentLocationManagerData
	{
		private ILoginDepartmentLocationManagerAdo mAdo;

		public LoginDepartmentLocationManagerData()
		{
		}

		public void setLoginDepartmentLocationManagerAdo(ILoginDepartmentLocationManagerAdo m)
		{
			mAdo = m;
		}

		public ILoginDepartmentLocationManagerAdo getLoginDepartmentLocationManagerAdo()
		{
			return mAdo;
		}

		public ArrayList getLoginDepartmentLocationList(string userID)
		{
			if (getLoginDepartmentLocationManagerAdo() != null)
				return getLoginDepartmentLocationManagerAdo().getLoginDepartmentLocationList(userID);
			return null;
		}

		public ArrayList getLoginDepartmentLocationList(long loginID)
		{
			if (getLoginDepartmentLocationManagerAdo() != null)
				return getLoginDepartmentLocationManagerAdo().getLoginDepartmentLocationList(loginID);
			return null;
		}

		public bool save(long loginID, ArrayList list)
		{
			if (getLoginDepartmentLocationManagerAdo() != null)
				return getLoginDepartmentLocationManagerAdo().save(loginID, list);
			return false;
		}

		public bool save(ref LoginDepartmentLocationData data)
		{
			bool OK = false;
			if (getLoginDepartmentLocationManagerAdo() != null)
			{
				try
				{
					validateData(data);
					OK = getLoginDepartmentLocationManagerAdo().save(ref data);
				}
				catch (Exception e)
				{
					throw e;
				}
			}
			return OK;
		}

		public bool update(LoginDepartmentLocationData data)
		{
			bool OK = false;
			if (getLoginDepartmentLocationManagerAdo() != null)
			{
				try
				{
					validateData(data);
					OK = getLoginDepartmentLocationManagerAdo().update(data);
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
		private bool validateData(LoginDepartmentLocationData data)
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
