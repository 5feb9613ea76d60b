/*
 * Plain holder for a named statutory holiday: a start date, an end date, a duration and two long
 * references, each read and written through a get/set pair with no checks between them.
 */
using System;

namespace Calrinix.Data
{
	public class HolidayStatutoryData : BaseData
	{
		protected string name = "";
		/// <summary>
		/// Both dates default to DateTime.MinValue, which the manager classes here treat as a blank
		/// date. Duration is not worked out from them and must be set on its own.
		/// </summary>
		protected DateTime startDate = DateTime.MinValue;
		protected DateTime endDate = DateTime.MinValue;
		protected double duration;
		protected long categoryID;
		protected long reasonID;

		public HolidayStatutoryData()
		{
		}
		public string getName()
		{
			return name;
		}
		public void setName(string txt)
		{
			name = txt;
		}
		public DateTime getStartDate()
		{
			return startDate;
		}
		public void setStartDate(DateTime date)
		{
			startDate = date;
		}
		public DateTime getEndDate()
		{
			return endDate;
		}
		public void setEndDate(DateTime date)
		{
			endDate = date;
		}
		public double getDuration()
		{
			return duration;
		}
		public void setDuration(double d)
		{
			duration = d;
		}
		public long getCategoryID()
		{
			return categoryID;
		}
		public void setCategoryID(long l)
		{
			categoryID = l;
		}
		public long getReasonID()
		{
			return reasonID;
		}
		public void setReasonID(long l)
		{
			reasonID = l;
		}
	}
}
