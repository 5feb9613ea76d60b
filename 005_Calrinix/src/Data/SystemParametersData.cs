/*
 * Holds system-wide settings: whether statutory holidays are included, an absence baseline value
 * and whether updates are certified. CopyTo copies these along with the BaseData part into another
 * instance.
 */
using System;

namespace Calrinix.Data
{
	public class SystemParametersData : BaseData
	{
		protected bool includeStatutoryHolidays;
		protected double absenceBaseline;
		protected bool certifyUpdates;
		public SystemParametersData()
		{
		}
		/// <summary>
		/// A null target is skipped silently. base.CopyTo runs before the three settings are set on
		/// the target.
		/// </summary>
		public void CopyTo(SystemParametersData data)
		{
			if(data != null)
			{
				base.CopyTo(data);
				data.setIncludeStatutoryHolidays(getIncludeStatutoryHolidays());
				data.setAbsenceBaseline(getAbsenceBaseline());
				data.setCertifyUpdates( getCertifyUpdates() );
			}
		}
		public bool getIncludeStatutoryHolidays()
		{
			return includeStatutoryHolidays;
		}
		public void setIncludeStatutoryHolidays(bool b)
		{
			includeStatutoryHolidays = b;
		}
		public double getAbsenceBaseline()
		{
			return absenceBaseline;
		}
		public void setAbsenceBaseline(double d)
		{
			absenceBaseline = d;
		}
		public bool getCertifyUpdates()
		{
			return certifyUpdates;
		}
		public void setCertifyUpdates(bool b)
		{
			certifyUpdates = b;
		}
	}
}
