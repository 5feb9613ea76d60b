using System;

namespace Calrinix.Data
{
	/// <summary>
	/// One user login ([login] row): user id, password, profile, security level and linked employee.
	/// </summary>
	public class LoginData : BaseData
	{
		protected string userID = string.Empty;
		protected string password = string.Empty;
		protected DateTime lastLogin = DateTime.MinValue;
		protected long loginProfileID;
		protected int securityLevel;
		protected long calrinixID;

		public LoginData() : base()
		{
		}

		/// <summary>
		/// Copies the base fields and then the fields of this class; a null target is ignored.
		/// </summary>
		public void CopyTo(LoginData data)
		{
			if (data != null)
			{
				base.CopyTo(data);
				data.setUserID(getUserID());
				data.setPassword(getPassword());
				data.setLastLogin(getLastLogin());
				data.setLoginProfileID(getLoginProfileID());
				data.setSecurityLevel(getSecurityLevel());
				data.setCalrinixID(getCalrinixID());
			}
		}

		public string getUserID() { return userID; }
		public void setUserID(string value) { userID = value; }

		public string getPassword() { return password; }
		public void setPassword(string value) { password = value; }

		public DateTime getLastLogin() { return lastLogin; }
		public void setLastLogin(DateTime value) { lastLogin = value; }

		public long getLoginProfileID() { return loginProfileID; }
		public void setLoginProfileID(long value) { loginProfileID = value; }

		public int getSecurityLevel() { return securityLevel; }
		public void setSecurityLevel(int value) { securityLevel = value; }

		public long getCalrinixID() { return calrinixID; }
		public void setCalrinixID(long value) { calrinixID = value; }
	}
}
