using System;

namespace Calrinix.Data
{
	/// <summary>
	/// Properties of an attendance option ([dataOptionProperties] row): whether it counts
	/// for the Bradford factor, its planner colour, SSP/SMP, holiday and wage deduction.
	/// </summary>
	public class OptionPropertiesData : BaseData
	{
		protected long dataOptionID;
		protected bool bradfordFactor;
		protected int plannerColour;
		protected bool SSPApplicable;
		protected bool SMPApplicable;
		protected bool holiday;
		protected bool wageDeductable;

		public OptionPropertiesData() : base()
		{
		}

		/// <summary>
		/// Copies the base fields and then the fields of this class; a null target is ignored.
		/// </summary>
		public void CopyTo(OptionPropertiesData data)
		{
			if (data != null)
			{
				base.CopyTo(data);
				data.setDataOptionID(getDataOptionID());
				data.setBradfordFactor(getBradfordFactor());
				data.setPlannerColour(getPlannerColour());
				data.setSSPApplicable(getSSPApplicable());
				data.setSMPApplicable(getSMPApplicable());
				data.setHoliday(getHoliday());
				data.setWageDeductable(getWageDeductable());
			}
		}

		public long getDataOptionID() { return dataOptionID; }
		public void setDataOptionID(long value) { dataOptionID = value; }

		public bool getBradfordFactor() { return bradfordFactor; }
		public void setBradfordFactor(bool value) { bradfordFactor = value; }

		public int getPlannerColour() { return plannerColour; }
		public void setPlannerColour(int value) { plannerColour = value; }

		public bool getSSPApplicable() { return SSPApplicable; }
		public void setSSPApplicable(bool value) { SSPApplicable = value; }

		public bool getSMPApplicable() { return SMPApplicable; }
		public void setSMPApplicable(bool value) { SMPApplicable = value; }

		public bool getHoliday() { return holiday; }
		public void setHoliday(bool value) { holiday = value; }

		public bool getWageDeductable() { return wageDeductable; }
		public void setWageDeductable(bool value) { wageDeductable = value; }
	}
}
