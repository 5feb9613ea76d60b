using System;

namespace Calrinix.Data
{
	/// <summary>
	/// Holiday parameters ([holidayParameters] row).
	/// </summary>
	public class HolidayParametersData : BaseData
	{
		protected bool includeStatutoryHolidays;

		public HolidayParametersData() : base()
		{
		}

		public bool getIncludeStatutoryHolidays() { return includeStatutoryHolidays; }
		public void setIncludeStatutoryHolidays(bool value) { includeStatutoryHolidays = value; }
	}
}
