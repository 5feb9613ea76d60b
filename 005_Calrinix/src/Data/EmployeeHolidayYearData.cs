using System;

namespace Calrinix.Data
{
	/// <summary>
	/// Employee Holiday Year Data Layer Class.
	/// </summary>
	public class EmployeeHolidayYearData : BaseData
	{
		/// <summary>
		/// The employee this entitlement belongs to, paired with holidayYearID to give one year's
		/// entitlement.
		/// </summary>
		protected long calrinixID;
		protected long holidayYearID;
		/// <summary>
		/// Stored as a double, so fractional entitlement values are kept.
		/// </summary>
		protected double entitlement;
		
		/// <summary>
		/// Constructor
		/// </summary>
		public EmployeeHolidayYearData()
		{
		}

		/// <summary>
		/// Copy all the values of this object to the given object.
		/// </summary>
		/// <param name="data">data to be copied</param>
		public void CopyTo(EmployeeHolidayYearData data)
		{
			// A null target is ignored. The base fields are copied first, then this class's three
			// fields.
			if(data != null)
			{
				base.CopyTo(data);
				data.setCalrinixID(getCalrinixID());
				data.setHolidayYearID(getHolidayYearID());
				data.setEntitlement(getEntitlement());
			}
		}

		/// <summary>
		/// Returns the employee Calrinix Id
		/// </summary>
		/// <returns>long</returns>
		public long getCalrinixID()
		{
			return this.calrinixID;
		}
		
		/// <summary>
		/// Set the employee Calrinix Id
		/// </summary>
		/// <param name="id">the employee Calrinix Id</param>
		public void setCalrinixID(long id)
		{
			this.calrinixID = id;
		}

		/// <summary>
		/// Returns the holiday year Id
		/// </summary>
		/// <returns>long holidayYearID</returns>
		public long getHolidayYearID()
		{
			return this.holidayYearID;
		}

		/// <summary>
		/// Set the holiday year Id
		/// </summary>
		/// <param name="id">the holiday year Id</param>
		public void setHolidayYearID(long id)
		{
			this.holidayYearID = id;
		}

		/// <summary>
		/// Returns the entitlement for the holiday year
		/// </summary>
		/// <returns>double entitlement</returns>
		public double getEntitlement()
		{
			return this.entitlement;
		}

		/// <summary>
		/// Set the entitlement
		/// </summary>
		/// <param name="d">the entitlement</param>
		public void setEntitlement(double d)
		{
			this.entitlement = d;
		}
	}
}
