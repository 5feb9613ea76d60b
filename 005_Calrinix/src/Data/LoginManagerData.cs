using System;
using System.Collections;
using System.Collections.Generic;
using Calrinix.Data.Interfaces;

namespace Calrinix.Data
{
	/// <summary>
	/// Controls the user logins; save and update check that the user id is given and unique.
	/// </summary>
	public class LoginManagerData
	{
		private ILoginManagerAdo mAdo;

		public LoginManagerData()
		{
		}

		public void setLoginManagerAdo(ILoginManagerAdo m)
		{
			mAdo = m;
		}

		public ILoginManagerAdo getLoginManagerAdo()
		{
			return mAdo;
		}

		public LoginData getLogin(string userID)
		{
			if (getLoginManagerAdo() != null)
				return getLoginManagerAdo().getLogin(userID);
			return null;
		}

		public ArrayList getLoginList()
		{
			if (getLoginManagerAdo() != null)
				return getLoginManagerAdo().getLoginList();
			return null;
		}

		public ArrayList getReportsToList(string userID)
		{
			if (getLoginManagerAdo() != null)
				return getLoginManagerAdo().getReportsToList(userID);
			return null;
		}

		public void setLastLogin(string userID, DateTime date)
		{
			if (getLoginManagerAdo() != null)
				getLoginManagerAdo().setLastLogin(userID, date);
		}

		public bool save(ref LoginData data)
		{
			bool OK = false;
			if (getLoginManagerAdo() != null)
			{
				try
				{
					validateData(data);
					OK = getLoginManagerAdo().save(ref data);
				}
				catch (Exception e)
				{
					throw e;
				}
			}
			return OK;
		}

		public bool update(LoginData data)
		{
			bool OK = false;
			if (getLoginManagerAdo() != null)
			{
				try
				{
					validateData(data);
					OK = getLoginManagerAdo().update(data);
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
			if (getLoginManagerAdo() != null)
			{
				try
				{
					OK = getLoginManagerAdo().delete(id);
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
		private bool validateData(LoginData data)
		{
			if (data != null)
			{
				if (data.getUserID().Length == 0)
					throw new ArgumentException("The value cannot be blank.", "User ID");
				if (!getLoginManagerAdo().isLoginUnique(data.getUserID(), data.getID()))
					throw new ArgumentException("The value must be unique.", "User ID");
			}
			else
				throw new ArgumentException("The object cannot be null.");
			return true;
		}
	}
}
