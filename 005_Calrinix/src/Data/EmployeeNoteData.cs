using System;

namespace Calrinix.Data
{
	/// <summary>
	/// One note or reminder of an employee ([employeeNote] row). DateTime.MinValue stands for no date.
	/// </summary>
	public class EmployeeNoteData : BaseData
	{
		protected long calrinixID;
		protected long noteTypeID;
		protected DateTime noteDateTime = DateTime.MinValue;
		protected string createdBy = string.Empty;
		protected string notes = string.Empty;
		protected bool followUp;
		protected DateTime followUpDate = DateTime.MinValue;
		protected string followUpNotes = string.Empty;

		public EmployeeNoteData() : base()
		{
		}

		/// <summary>
		/// Copies the base fields and then the fields of this class; a null target is ignored.
		/// </summary>
		public void CopyTo(EmployeeNoteData data)
		{
			if (data != null)
			{
				base.CopyTo(data);
				data.setCalrinixID(getCalrinixID());
				data.setNoteTypeID(getNoteTypeID());
				data.setNoteDateTime(getNoteDateTime());
				data.setCreatedBy(getCreatedBy());
				data.setNotes(getNotes());
				data.setFollowUp(getFollowUp());
				data.setFollowUpDate(getFollowUpDate());
				data.setFollowUpNotes(getFollowUpNotes());
			}
		}

		public long getCalrinixID() { return calrinixID; }
		public void setCalrinixID(long value) { calrinixID = value; }

		public long getNoteTypeID() { return noteTypeID; }
		public void setNoteTypeID(long value) { noteTypeID = value; }

		public DateTime getNoteDateTime() { return noteDateTime; }
		public void setNoteDateTime(DateTime value) { noteDateTime = value; }

		public string getCreatedBy() { return createdBy; }
		public void setCreatedBy(string value) { createdBy = value; }

		public string getNotes() { return notes; }
		public void setNotes(string value) { notes = value; }

		public bool getFollowUp() { return followUp; }
		public void setFollowUp(bool value) { followUp = value; }

		public DateTime getFollowUpDate() { return followUpDate; }
		public void setFollowUpDate(DateTime value) { followUpDate = value; }

		public string getFollowUpNotes() { return followUpNotes; }
		public void setFollowUpNotes(string value) { followUpNotes = value; }
	}
}
