using System;
using Calrinix.Utils;
using Calrinix.Data.Interfaces;

namespace Calrinix.Data
{
	/// <summary>
	/// Represents the EmployeeJob table where employee job data is stored.
	/// Separate object for potential new functionality.
	/// </summary>
	public class EmployeeJobData : BaseExtendedData
	{
		//Class members that apply to the [employeeJob] Table
		protected long jobID;				// Foreign key to [job] table
		/// <summary>
		/// Refers to the reason for the change in employment, as the accessor comment below says.
		/// </summary>
		protected long reasonID;
		/// <summary>
		/// Hours and pay amounts use decimal, so values such as 37.5 hours are held exactly.
		/// </summary>
		protected decimal normalHours;		// Normal hours that each employee works
		protected decimal basicPay;			// Basic pay rate for the employee
		protected long payPeriodID;			// Pay period e.g. weekly, monthly?
		/// <summary>
		/// Holds the calrinixID of the employee this one reports to.
		/// </summary>
		protected long reportsTo;		// Foreign key for employee that the employee reports to [calrinixID]
		protected long departmentID;		// Foreign key to the department the employee works in.
		protected long locationID;			// Foreign key to store the employee works in.
		protected decimal absenceCostPerDay;// Absence cost per day

		public EmployeeJobData()
		{
		}

		/// <summary>
		/// Copies this internal object values to the given EmployeeJobData object.
		/// </summary>
		/// <param name="data">Receiving object</param>
		public void CopyTo(EmployeeJobData data)
		{
			// A null target is ignored. Base fields are copied first. Any new field must be added
			// below, or copies keep its default.
			if(data != null)
			{
				// Call the parent copy
				base.CopyTo(data);
				data.setJobID(getJobID());
				data.setReasonID(getReasonID());
				data.setNormalHours(getNormalHours());
				data.setBasicPay(getBasicPay());
				data.setPayPeriodID(getPayPeriodID());
				data.setReportsTo(getReportsTo());
				data.setDepartmentID(getDepartmentID());
				data.setLocationID(getLocationID());
				data.setAbsenceCostPerDay(getAbsenceCostPerDay());
			}
		}

		// Job ID
		public long getJobID()
		{
			return this.jobID;
		}
		public void setJobID(long id)
		{
			this.jobID = id;
		}

		// Reason for the change in employment
		public long getReasonID()
		{
			return this.reasonID;
		}
		public void setReasonID(long id)
		{
			this.reasonID = id;
		}

		// Normal Hours
		public decimal getNormalHours()
		{
			return this.normalHours;
		}
		public void setNormalHours(decimal d)
		{
			this.normalHours = d;
		}

		// Basic Pay
		public decimal getBasicPay()
		{
			return this.basicPay;
		}
		public void setBasicPay(decimal d)
		{
			this.basicPay = d;
		}

		// Pay period
		public long getPayPeriodID()
		{
			return this.payPeriodID;
		}
		public void setPayPeriodID(long id)
		{
			this.payPeriodID = id;
		}

		// Reports to
		public long getReportsTo()
		{
			return this.reportsTo;
		}
		public void setReportsTo(long id)
		{
			this.reportsTo = id;
		}

		// Department
		public long getDepartmentID()
		{
			return this.departmentID;
		}
		public void setDepartmentID(long id)
		{
			this.departmentID = id;
		}

		// Location
		public long getLocationID()
		{
			return this.locationID;
		}
		public void setLocationID(long id)
		{
			this.locationID = id;
		}

		// AbsenceCostPerDay
		public decimal getAbsenceCostPerDay()
		{
			return this.absenceCostPerDay;
		}
		public void setAbsenceCostPerDay(decimal d)
		{
			this.absenceCostPerDay = d;
		}
	}
}
