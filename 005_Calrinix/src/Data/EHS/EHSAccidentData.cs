/*
 * Holds one accident record in protected fields with get and set pairs. Text fields start empty,
 * both dates start at the day the object is created, and the accident flag starts true. CopyTo
 * copies the base fields and then each field declared here onto another instance.
 */
using System;
using Calrinix.Data;

namespace Calrinix.Data.EHS
{
	public class EHSAccidentData : BaseData
	{
		/// <summary>
		/// Left at 0 until a caller sets it.
		/// </summary>
		protected long calrinixID;
		/// <summary>
		/// Defaults to true, so a new record counts as an accident unless a caller clears the flag.
		/// </summary>
		protected bool accident = true;
		/// <summary>
		/// DateTime.Today is evaluated for each new instance, so a record built just after midnight
		/// gets the new day's date, with the time set to midnight.
		/// </summary>
		protected DateTime accidentDate = DateTime.Today;
		protected string location = string.Empty;
		protected string description = string.Empty;
		protected string cause = string.Empty;
		protected string bodyPartAffected = string.Empty;
		protected string medicalTreatment = string.Empty;
		protected string actionTaken = string.Empty;
		protected DateTime dateReported = DateTime.Today;
		protected string reportedTo = string.Empty;
		protected string preventativeAction = string.Empty;


		public EHSAccidentData()
		{
		}//constructor


		/// <summary>
		/// A null target is ignored. Strings are copied by reference, which is harmless because
		/// strings are immutable. The setters store whatever they receive, including null, so after
		/// a copy the target can hold null where the defaults were empty strings.
		/// </summary>
		public void CopyTo (EHSAccidentData data)
		{

			if (data != null)
			{

				// The base fields are copied first, and then the fields declared in this class.
				base.CopyTo(data);

				data.setAccident(this.getAccident());
				data.setCalrinixID(this.getCalrinixID());
				data.setAccidentDate(this.getAccidentDate());
				data.setLocation(this.getLocation());
				data.setDescription(this.getDescription());
				data.setCause(this.getCause());
				data.setBodyPartAffected(this.getBodyPartAffected());
				data.setMedicalTreatment(this.getMedicalTreatment());
				data.setActionTaken(this.getActionTaken());
				data.setDateReported(this.getDateReported());
				data.setReportedTo(this.getReportedTo());
				data.setPreventativeAction(this.getPreventativeAction());

			} //if data not null

		}//CopyTo


		public bool getAccident()
		{
			return this.accident;
		}

		public void setAccident(bool b)
		{
			this.accident = b;
		}

		public long getCalrinixID()
		{
			return this.calrinixID;
		}

		public void setCalrinixID(long id)
		{
			this.calrinixID = id;
		}

		public System.DateTime getAccidentDate()
		{
			return this.accidentDate;
		}

		public void setAccidentDate(System.DateTime date)
		{
			this.accidentDate = date;
		}

		public string getLocation()
		{
			return this.location;
		}

		public void setLocation(string txt)
		{
			this.location = txt;
		}

		public string getDescription()
		{
			return this.description;
		}

		public void setDescription(string txt)
		{
			this.description = txt;
		}

		public string getCause()
		{
			return this.cause;
		}

		public void setCause(string txt)
		{
			this.cause = txt;
		}

		public string getBodyPartAffected()
		{
			return this.bodyPartAffected;
		}

		public void setBodyPartAffected(string txt)
		{
			this.bodyPartAffected = txt;
		}

		public string getMedicalTreatment()
		{
			return this.medicalTreatment;
		}

		public void setMedicalTreatment(string txt)
		{
			this.medicalTreatment = txt;
		}

		public string getActionTaken()
		{
			return this.actionTaken;
		}

		public void setActionTaken(string txt)
		{
			this.actionTaken = txt;
		}

		public System.DateTime getDateReported()
		{
			return this.dateReported;
		}

		public void setDateReported(System.DateTime date)
		{
			this.dateReported = date;
		}

		public string getReportedTo()
		{
			return this.reportedTo;
		}

		public void setReportedTo(string txt)
		{
			this.reportedTo = txt;
		}

		public string getPreventativeAction()
		{
			return this.preventativeAction;
		}

		public void setPreventativeAction(string txt)
		{
			this.preventativeAction = txt;
		}


	}
}
