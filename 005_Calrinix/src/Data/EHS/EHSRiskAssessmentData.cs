using System;

namespace Calrinix.Data.EHS
{
	/// <summary>
	/// One risk assessment ([EHSRiskAssessment] row): who is at risk, likelihood and severity.
	/// </summary>
	public class EHSRiskAssessmentData : BaseData
	{
		protected string subject = string.Empty;
		protected long locationID;
		protected long categoryID;
		protected DateTime dateAssessed = DateTime.MinValue;
		protected bool employees;
		protected bool youngPersons;
		protected bool contractorsVisitors;
		protected bool pregnantWorkers;
		protected bool generalPublic;
		protected string others = string.Empty;
		protected int likelihood;
		protected int severity;
		protected int progress;
		protected DateTime reassessmentDate = DateTime.MinValue;
		protected long scheduleForID;

		public EHSRiskAssessmentData() : base()
		{
		}

		public string getSubject() { return subject; }
		public void setSubject(string value) { subject = value; }

		public long getLocationID() { return locationID; }
		public void setLocationID(long value) { locationID = value; }

		public long getCategoryID() { return categoryID; }
		public void setCategoryID(long value) { categoryID = value; }

		public DateTime getDateAssessed() { return dateAssessed; }
		public void setDateAssessed(DateTime value) { dateAssessed = value; }

		public bool getEmployees() { return employees; }
		public void setEmployees(bool value) { employees = value; }

		public bool getYoungPersons() { return youngPersons; }
		public void setYoungPersons(bool value) { youngPersons = value; }

		public bool getContractorsVisitors() { return contractorsVisitors; }
		public void setContractorsVisitors(bool value) { contractorsVisitors = value; }

		public bool getPregnantWorkers() { return pregnantWorkers; }
		public void setPregnantWorkers(bool value) { pregnantWorkers = value; }

		public bool getGeneralPublic() { return generalPublic; }
		public void setGeneralPublic(bool value) { generalPublic = value; }

		public string getOthers() { return others; }
		public void setOthers(string value) { others = value; }

		public int getLikelihood() { return likelihood; }
		public void setLikelihood(int value) { likelihood = value; }

		public int getSeverity() { return severity; }
		public void setSeverity(int value) { severity = value; }

		public int getProgress() { return progress; }
		public void setProgress(int value) { progress = value; }

		public DateTime getReassessmentDate() { return reassessmentDate; }
		public void setReassessmentDate(DateTime value) { reassessmentDate = value; }

		public long getScheduleForID() { return scheduleForID; }
		public void setScheduleForID(long value) { scheduleForID = value; }
	}
}
