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

		/// <summary>
		/// Copies the base fields and then the fields of this class; a null target is ignored.
		/// </summary>
		public void CopyTo(HolidayParametersData data)
		{
			if (data != null)
			{
				base.CopyTo(data);
				data.setIncludeStatutoryHolidays(getIncludeStatutoryHolidays());
			}
		}

		public bool getIncludeStatutoryHolidays() { return includeStatutoryHolidays; }
		public void setIncludeStatutoryHolidays(bool value) { includeStatutoryHolidays = value; }
	}
}
