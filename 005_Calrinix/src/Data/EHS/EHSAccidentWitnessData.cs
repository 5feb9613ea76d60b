using System;

namespace Calrinix.Data.EHS
{
	/// <summary>
	/// One witness of an accident ([EHSAccidentWitness] row).
	/// </summary>
	public class EHSAccidentWitnessData : BaseData
	{
		protected long accidentID;
		protected string witnessName = string.Empty;
		protected string address1 = string.Empty;
		protected string address2 = string.Empty;
		protected string address3 = string.Empty;
		protected string address4 = string.Empty;
		protected string postcode = string.Empty;
		protected string telephone = string.Empty;
		protected string notes = string.Empty;

		public EHSAccidentWitnessData() : base()
		{
		}

		public long getAccidentID() { return accidentID; }
		public void setAccidentID(long value) { accidentID = value; }

		public string getWitnessName() { return witnessName; }
		public void setWitnessName(string value) { witnessName = value; }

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

		public string getNotes() { return notes; }
		public void setNotes(string value) { notes = value; }
	}
}
