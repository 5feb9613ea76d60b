using System;

namespace Calrinix.Data
{
	/// <summary>
	/// One grievance procedure of an employee ([employeeGrievance] row).
	/// </summary>
	public class EmployeeGrievanceData : BaseData
	{
		protected long calrinixID;
		protected DateTime startDate = DateTime.MinValue;
		protected string instanceID = string.Empty;
		protected string grievance = string.Empty;
		protected string decision = string.Empty;
		protected string appealDecision = string.Empty;

		public EmployeeGrievanceData() : base()
		{
		}

		/// <summary>
		/// Copies the base fields and then the fields of this class; a null target is ignored.
		/// </summary>
		public void CopyTo(EmployeeGrievanceData data)
		{
			if (data != null)
			{
				base.CopyTo(data);
				data.setCalrinixID(getCalrinixID());
				data.setStartDate(getStartDate());
				data.setInstanceID(getInstanceID());
				data.setGrievance(getGrievance());
				data.setDecision(getDecision());
				data.setAppealDecision(getAppealDecision());
			}
		}

		public long getCalrinixID() { return calrinixID; }
		public void setCalrinixID(long value) { calrinixID = value; }

		public DateTime getStartDate() { return startDate; }
		public void setStartDate(DateTime value) { startDate = value; }

		public string getInstanceID() { return instanceID; }
		public void setInstanceID(string value) { instanceID = value; }

		public string getGrievance() { return grievance; }
		public void setGrievance(string value) { grievance = value; }

		public string getDecision() { return decision; }
		public void setDecision(string value) { decision = value; }

		public string getAppealDecision() { return appealDecision; }
		public void setAppealDecision(string value) { appealDecision = value; }
	}
}
