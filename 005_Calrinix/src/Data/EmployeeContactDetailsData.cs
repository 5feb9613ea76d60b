using System;

namespace Calrinix.Data
{
	/// <summary>
	/// One set of contact details of an employee ([employeeContactDetails] row); active marks the one in use.
	/// </summary>
	public class EmployeeContactDetailsData : BaseData
	{
		protected long calrinixID;
		protected long contactTypeID;
		protected string address1 = string.Empty;
		protected string address2 = string.Empty;
		protected string address3 = string.Empty;
		protected string address4 = string.Empty;
		protected string postcode = string.Empty;
		protected string telephone = string.Empty;
		protected string mobilePhone = string.Empty;
		protected string email = string.Empty;
		protected bool active;

		public EmployeeContactDetailsData() : base()
		{
		}

		public long getCalrinixID() { return calrinixID; }
		public void setCalrinixID(long value) { calrinixID = value; }

		public long getContactTypeID() { return contactTypeID; }
		public void setContactTypeID(long value) { contactTypeID = value; }

		public string getAddress1() { return address1; }
		public void setAddress1(string value) { address1 = value; }

		public string getAddress2() { return address2; }
		public void setAddress2(string value) { address2 = value; }

		public string getAddress3() { return address3; }
		public void setAddress3(string value) { address3 = value; }

		public string getAddress4() { return address4; }
		public void setAddress4(string value) { address4 = value; }

		public string getPostcode() { return postcode; }
		public void setPostcode(string value) { postcode = value; }

		public string getTelephone() { return telephone; }
		public void setTelephone(string value) { telephone = value; }

		public string getMobilePhone() { return mobilePhone; }
		public void setMobilePhone(string value) { mobilePhone = value; }

		public string getEmail() { return email; }
		public void setEmail(string value) { email = value; }

		public bool getActive() { return active; }
		public void setActive(bool value) { active = value; }
	}
}
