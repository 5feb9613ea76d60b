/*
 * Holds one leaving record for an employee: the employee id, a leaver flag, a reason id, a
 * re-employ flag, notes and two dates. The getters and setters only read and write fields, and
 * CopyTo copies the BaseData fields and then each of this class's fields onto another instance. A
 * new record starts with empty notes and both dates set to DateTime.MinValue.
 */
using System;

namespace Calrinix.Data
{
	/// <summary>
	/// Summary description for EmployeeLeaverData.
	/// </summary>
	public class EmployeeLeaverData : BaseData
	{
		protected long calrinixID;
		protected bool leaver;
		protected long reasonID;
		protected bool reemploy;
		protected string notes = string.Empty;
		/// <summary>
		/// DateTime.MinValue is the starting value for both dates, so a date that was never set can
		/// be told apart from a real one.
		/// </summary>
		protected DateTime leavingDate = DateTime.MinValue;
		protected DateTime lastDay = DateTime.MinValue;

		public EmployeeLeaverData()
		{
		}

		public void CopyTo(EmployeeLeaverData data)
		{
			// A null target is skipped without an exception, so nothing is copied.
			if (data != null)
			{
				// The inherited BaseData fields are copied first, then each field this class adds.
				base.CopyTo(data);
				data.setCalrinixID(getCalrinixID());
				data.setLeaver(getLeaver());
				data.setReasonID(getReasonID());
				data.setReemploy(getReemploy());
				data.setNotes(getNotes());
				data.setLeavingDate(getLeavingDate());
				data.setLastDay(getLastDay());
			}
		}

		/*************************
		 * Public Get/Set Methods
		 **************************/
		public long getCalrinixID()
		{
			return calrinixID;
		}

		public void setCalrinixID(long id)
		{
			calrinixID = id;
		}

		public bool getLeaver()
		{
			return leaver;
		}

		public void setLeaver(bool b)
		{
			leaver = b;
		}

		public long getReasonID()
		{
			return reasonID;
		}

		public void setReasonID(long id)
		{
			reasonID = id;
		}

		public bool getReemploy()
		{
			return reemploy;
		}

		public void setReemploy(bool b)
		{
			reemploy = b;
		}

		public string getNotes()
		{
			return notes;
		}

		public void setNotes(string txt)
		{
			notes = txt;
		}

		public DateTime getLeavingDate()
		{
			return leavingDate;
		}

		public void setLeavingDate(DateTime date)
		{
			leavingDate = date;
		}

		public DateTime getLastDay()
		{
			return lastDay;
		}

		public void setLastDay(DateTime date)
		{
			lastDay = date;
		}
	}
}
