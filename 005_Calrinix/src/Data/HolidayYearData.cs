/*
 * Holds a name and a start and end date, all of them starting at "" or DateTime.MinValue, on top
 * of the BaseData fields.
 */
using System;

namespace Calrinix.Data
{

	/// <summary>
	/// Data class to manage holiday years.
	/// </summary>
	public class HolidayYearData : BaseData
	{
		#region Attributes
		
		protected string name = "";
		/// <summary>
		/// Both dates start at MinValue. The setters accept any dates, and nothing here checks that
		/// the start comes before the end.
		/// </summary>
		protected DateTime startDate = DateTime.MinValue; 
		protected DateTime endDate = DateTime.MinValue; 
		
		#endregion Attributes
		
		#region Constructors
		
		public HolidayYearData() : base()
		{
		}
		
		#endregion Constructors
		#region Data access methods
		
		public string getName()
		{
			return (this.name);
		}
		
		public void setName(string txt)
		{
			this.name = txt;
		}
		
		public DateTime getStartDate()
		{
			return (this.startDate);
		}
		
		public void setStartDate(DateTime date)
		{
			this.startDate = date;
		}
		
		public DateTime getEndDate()
		{
			return (this.endDate);
		}
		
		public void setEndDate(DateTime date)
		{
			this.endDate = date;
		}
		
		#endregion Data access methods
		
	}

}
