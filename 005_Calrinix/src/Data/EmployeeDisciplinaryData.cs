using System;

namespace Calrinix.Data
{

	/// <summary>
	/// Holds one disciplinary case for an employee. Dates start as DateTime.MinValue and text as an
	/// empty string until set.
	/// </summary>
	public class EmployeeDisciplinaryData : BaseData
	{
		#region Member Variables

		protected long calrinixID;
		protected long outcomeID;
		protected long maximumOutcomeID;
		protected long appealOutcomeID;
		protected DateTime startDate = DateTime.MinValue;
		protected DateTime expiryDate = DateTime.MinValue;
		protected string instanceID = string.Empty;
		protected string allegation = string.Empty;

		#endregion


		public EmployeeDisciplinaryData() : base() {}

		/// <summary>
		/// For subclassing and inheritance purposes, this method must be called
		/// whenever a subclass wants to override this method, to allow the logic
		/// within the hierarchy chain to be processed and the values copied over
		/// to the new object.
		/// </summary>
		/// <param name="data">
		/// EmployeeDisciplinaryData - the object to be copied over
		/// </param>
		public void CopyTo(EmployeeDisciplinaryData data)
		{
			if (data != null)
			{
				// Base fields are copied first, and a null target is ignored. Any field added to
				// this class must also be copied here, or copies lose it.
				base.CopyTo(data);

				data.setCalrinixID(this.getCalrinixID());
				data.setStartDate(this.getStartDate());
				data.setOutcomeID(this.getOutcomeID());
				data.setExpiryDate(this.getExpiryDate());
				data.setInstanceID(this.getInstanceID());
				data.setMaximumOutcomeID(this.getMaximumOutcomeID());
				data.setAppealOutcomeID(this.getAppealOutcomeID());
				data.setAllegation(this.getAllegation());
			}
		}


		public long getCalrinixID()
		{
			
return this.calrinixID;
		}
		
		public void setCalrinixID(long id)
		{
			
this.calrinixID = id;
		}
		
		public DateTime getStartDate()
		{
			
return this.startDate;
		}
		
		public void setStartDate(DateTime date)
		{
			
this.startDate = date;
		}
		
		public long getOutcomeID()
		{
			
return outcomeID;
		}
		
		public void setOutcomeID(long id)
		{
			
outcomeID = id;
		}
		
		public DateTime getExpiryDate()
		{
			
return expiryDate;
		}
		
		public void setExpiryDate(DateTime date)
		{
			
expiryDate = date;
		}
		
		public string getInstanceID()
		{
			
return instanceID;
		}
		
		public void setInstanceID(string txt)
		{
			
instanceID = txt;
		}

		public long getMaximumOutcomeID()
		{
			return this.maximumOutcomeID;
		}
		
		public void setMaximumOutcomeID(long id)
		{
			this.maximumOutcomeID = id;
		}

		public long getAppealOutcomeID()
		{
			return appealOutcomeID;
		}
		
		public void setAppealOutcomeID(long id)
		{
			appealOutcomeID = id;
		}

		public string getAllegation()
		{
			return this.allegation;
		}
		
		public void setAllegation(string txt)
		{
			this.allegation = txt;
		}

	}
}
