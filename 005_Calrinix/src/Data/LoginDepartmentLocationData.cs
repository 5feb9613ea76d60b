using System;

namespace Calrinix.Data
{
	/// <summary>
	/// One department/location pair a login may see ([loginDepartmentLocation] row).
	/// </summary>
	public class LoginDepartmentLocationData : BaseData
	{
		protected long loginID;
		protected long departmentID;
		protected long locationID;

		public LoginDepartmentLocationData() : base()
		{
		}

		public long getLoginID() { return loginID; }
		public void setLoginID(long value) { loginID = value; }

		public long getDepartmentID() { return departmentID; }
		public void setDepartmentID(long value) { departmentID = value; }

		public long getLocationID() { return locationID; }
		public void setLocationID(long value) { locationID = value; }
	}
}
