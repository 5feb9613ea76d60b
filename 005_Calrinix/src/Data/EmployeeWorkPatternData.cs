/*
 * Holds one employee's working pattern as a morning flag and an afternoon flag for each weekday.
 * The manager class counts working days from these flags. CopyTo moves every flag onto another
 * instance after the BaseData fields.
 */
using System;
using System.Xml.Schema;

namespace Calrinix.Data
{
	public class EmployeeWorkPatternData : BaseData
	{
		protected long calrinixID;
		/// <summary>
		/// A new pattern has both halves of Monday to Friday set to working.
		/// </summary>
		protected bool mondayAM = true;
		protected bool mondayPM = true;
		protected bool tuesdayAM = true;
		protected bool tuesdayPM = true;
		protected bool wednesdayAM = true;
		protected bool wednesdayPM = true;
		protected bool thursdayAM = true;
		protected bool thursdayPM = true;
		protected bool fridayAM = true;
		protected bool fridayPM = true;
		/// <summary>
		/// Weekend halves take the bool default, false, so a new pattern treats weekends as not
		/// working.
		/// </summary>
		protected bool saturdayAM;
		protected bool saturdayPM;
		protected bool sundayAM;
		protected bool sundayPM;

		public EmployeeWorkPatternData()
		{
		}

		/// <summary>
		/// Does nothing for a null target. A field added to this class must also be copied here, or
		/// copies will fall back to its default.
		/// </summary>
		public void CopyTo(EmployeeWorkPatternData data) 
		{
			if(data != null)
			{
				base.CopyTo(data);
				data.setCalrinixID(this.getCalrinixID());
				data.setMondayAM(this.getMondayAM());
				data.setMondayPM(this.getMondayPM());
				data.setTuesdayAM(this.getTuesdayAM());
				data.setTuesdayPM(this.getTuesdayPM());
				data.setWednesdayAM(this.getWednesdayAM());
				data.setWednesdayPM(this.getWednesdayPM());
				data.setThursdayAM(this.getThursdayAM());
				data.setThursdayPM(this.getThursdayPM());
				data.setFridayAM(this.getFridayAM());
				data.setFridayPM(this.getFridayPM());
				data.setSaturdayAM(this.getSaturdayAM());
				data.setSaturdayPM(this.getSaturdayPM());
				data.setSundayAM(this.getSundayAM());
				data.setSundayPM(this.getSundayPM());
			}
		}

		/*
		 * Getters and setters
		 */
		
		public long getCalrinixID() 
		{
			return calrinixID;
		}
		
		public void setCalrinixID(long id) 
		{
			calrinixID = id;
		}
		
		public bool getMondayAM()
		{
			return mondayAM;
		}
		public void setMondayAM(bool b)
		{
			mondayAM = b;
		}
		public bool getMondayPM()
		{
			return mondayPM;
		}
		public void setMondayPM(bool b)
		{
			mondayPM = b;
		}
		public bool getTuesdayAM()
		{
			return tuesdayAM;
		}
		public void setTuesdayAM(bool b)
		{
			tuesdayAM = b;
		}
		public bool getTuesdayPM()
		{
			return tuesdayPM;
		}
		public void setTuesdayPM(bool b)
		{
			tuesdayPM = b;
		}
		public bool getWednesdayAM()
		{
			return wednesdayAM;
		}
		public void setWednesdayAM(bool b)
		{
			wednesdayAM = b;
		}
		public bool getWednesdayPM()
		{
			return wednesdayPM;
		}
		public void setWednesdayPM(bool b)
		{
			wednesdayPM = b;
		}
		public bool getThursdayAM()
		{
			return thursdayAM;
		}
		public void setThursdayAM(bool b)
		{
			thursdayAM = b;
		}
		public bool getThursdayPM()
		{
			return thursdayPM;
		}
		public void setThursdayPM(bool b)
		{
			thursdayPM = b;
		}
		public bool getFridayAM()
		{
			return fridayAM;
		}
		public void setFridayAM(bool b)
		{
			fridayAM = b;
		}
		public bool getFridayPM()
		{
			return fridayPM;
		}
		public void setFridayPM(bool b)
		{
			fridayPM = b;
		}
		public bool getSaturdayAM()
		{
			return saturdayAM;
		}
		public void setSaturdayAM(bool b)
		{
			saturdayAM = b;
		}
		public bool getSaturdayPM()
		{
			return saturdayPM;
		}
		public void setSaturdayPM(bool b)
		{
			saturdayPM = b;
		}
		public bool getSundayAM()
		{
			return sundayAM;
		}
		public void setSundayAM(bool b)
		{
			sundayAM = b;
		}
		public bool getSundayPM()
		{
			return sundayPM;
		}
		public void setSundayPM(bool b)
		{
			sundayPM = b;
		}
	}
}
