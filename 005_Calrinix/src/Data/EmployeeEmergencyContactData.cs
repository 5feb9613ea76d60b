using System;

namespace Calrinix.Data
{
	/// <summary>
	/// One emergency contact of an employee ([employeeEmergencyContact] row).
	/// </summary>
	public class EmployeeEmergencyContactData : BaseData
	{
		protected long calrinixID;
		protected string name = string.Empty;
		protected long relationID;
		protected string address1 = string.Empty;
		protected string address2 = string.Empty;
		protected string address3 = string.Empty;
		protected string address4 = string.Empty;
		protected string postcode = string.Empty;
		protected string telephone = string.Empty;
		protected string mobilePhone = string.Empty;
		protected string workPhone = string.Empty;
		protected bool mainContact;

		public EmployeeEmergencyContactData() : base()
		{
		}

		public long getCalrinixID() { return calrinixID; }
		public void setCalrinixID(long value) { calrinixID = value; }

		public string getName() { return name; }
		public void setName(string value) { name = value; }

		public long getRelationID() { return relationID; }
		public void setRelationID(long value) { relationID = value; }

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

		public string getWorkPhone() { return workPhone; }
		public void setWorkPhone(string value) { workPhone = value; }

		public bool getMainContact() { return mainContact; }
		public void setMainContact(bool value) { mainContact = value; }
	}
}
