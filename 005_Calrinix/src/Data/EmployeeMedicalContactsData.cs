/*
 * Holds one medical contact for an employee: the calrinixID it belongs to, a medicalTypeID, a
 * name, four address lines, a postcode and a telephone number, with its own id inherited from
 * BaseData. Every string field starts as an empty string and both ids start at 0, and the setters
 * store whatever they are given, including null.
 */
using Calrinix.Xml;

namespace Calrinix.Data
{
	/// <summary>
	/// Summary description for EmployeeMedicalContactsData.
	/// </summary>
	public class EmployeeMedicalContactsData : BaseData
	{
		protected long calrinixID;
		protected long medicalTypeID;
		/// <summary>
		/// The reader mapping also turns database NULL into an empty string, so these fields hold
		/// null only if a caller passes null to a setter.
		/// </summary>
		protected string name = "";
		protected string address1 = "";
		protected string address2 = "";
		protected string address3 = "";
		protected string address4 = "";
		protected string postcode = "";
		protected string telephone = "";

		public EmployeeMedicalContactsData() : base()
		{
		}

		public long getCalrinixID()
		{
			return calrinixID;
		}

		public void setCalrinixID(long id)
		{
			calrinixID = id;
		}

		public long getMedicalTypeID()
		{
			return medicalTypeID;
		}

		public void setMedicalTypeID(long id)
		{
			medicalTypeID = id;
		}

		public string getName()
		{
			return name;
		}

		public void setName(string txt)
		{
			name = txt;
		}

		public string getAddress1()
		{
			return address1;
		}

		public void setAddress1(string txt)
		{
			address1 = txt;
		}

		public string getAddress2()
		{
			return address2;
		}

		public void setAddress2(string txt)
		{
			address2 = txt;
		}

		public string getAddress3()
		{
			return address3;
		}

		public void setAddress3(string txt)
		{
			address3 = txt;
		}

		public string getAddress4()
		{
			return address4;
		}

		public void setAddress4(string txt)
		{
			address4 = txt;
		}

		public string getPostcode()
		{
			return postcode;
		}

		public void setPostcode(string txt)
		{
			postcode = txt;
		}

		public string getTelephone()
		{
			return telephone;
		}

		public void setTelephone(string txt)
		{
			telephone = txt;
		}
	}
}
