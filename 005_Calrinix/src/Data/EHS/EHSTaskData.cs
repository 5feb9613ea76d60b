/*
 * Holds one task record: subject, location and category ids, a due date, warning levels, assignee,
 * notes, a set of scheduling integers grouped under pattern, daily, weekly, monthly and yearly
 * names, corrective actions, a user id, an sraHazardID and a customerChecked flag. Equals first
 * requires the BaseData comparison to pass and then compares all thirty fields here. CopyTo copies
 * the base fields and then all thirty onto another instance. GetHashCode combines the base hash
 * with most fields using XOR.
 */
using System;

namespace Calrinix.Data.EHS
{

	/// <summary>
	/// Summary description for EHSTaskData.
	/// </summary>
	public class EHSTaskData : BaseData
	{
		
		#region Attributes
		
		/// <summary>
		/// Numeric fields start at 0 and text fields start at String.Empty, so a new task has no
		/// null strings until a setter stores one.
		/// </summary>
		protected int status;
		protected string subject = String.Empty;
		protected long locationID;
		protected long categoryID;
		/// <summary>
		/// DateTime.MinValue is the starting due date.
		/// </summary>
		protected DateTime dueDate = DateTime.MinValue;
		protected int amberWarning;
		protected int redWarning;
		protected string assignTo = String.Empty;
		protected string notes = String.Empty;
		
		/// <summary>
		/// These integers are stored and compared exactly as given. Nothing in this class checks
		/// their ranges or how they relate to one another.
		/// </summary>
		protected int pattern;
		protected int dailyOption;
		protected int dailyDays;
		protected int weeklyWeeks;
		protected int weeklyDay;
		protected int monthlyOption;
		protected int monthlyDays;
		protected int monthlyMonths1;
		protected int monthlyTime;
		protected int monthlyDayType;
		protected int monthlyMonths2;
		protected int yearlyOption;
		protected int yearlyMonth1;
		protected int yearlyDay;
		protected int yearlyTime;
		protected int yearlyDayType;
		protected int yearlyMonth2;
		
		protected string correctiveActions = String.Empty;
		protected string userID = String.Empty;
		protected long sraHazardID;

		/// <summary>
		/// Takes part in Equals, CopyTo and the hash like every other field.
		/// </summary>
		protected bool customerChecked = false;

		#endregion Attributes
		#region Constructors
		
		/// <summary>
		/// Constructor.
		/// </summary>
		public EHSTaskData() : base()
		{
		}

		#endregion Constructors

		/// <summary>
		/// Returns false for null, for an object that is not an EHSTaskData, or when the base
		/// comparison fails. Otherwise it needs all thirty fields to match.
		/// </summary>
		public override bool Equals(object obj)
		{
			bool equals = false;
			if (base.Equals(obj))
			{
				EHSTaskData data = obj as EHSTaskData;
				if (data != null)
				{
					// String fields use ==, which compares text by value. DueDate uses DateTime
					// ==, which compares ticks and ignores DateTimeKind.
					equals = 
						(getStatus() == data.getStatus()) && 
						(getSubject() == data.getSubject()) && 
						(getLocationID() == data.getLocationID()) && 
						(getCategoryID() == data.getCategoryID()) && 
						(getDueDate() == data.getDueDate()) && 
						(getAmberWarning() == data.getAmberWarning()) && 
						(getRedWarning() == data.getRedWarning()) && 
						(getAssignTo() == data.getAssignTo()) && 
						(getNotes() == data.getNotes()) && 
						(getPattern() == data.getPattern()) && 
						(getDailyOption() == data.getDailyOption()) && 
						(getDailyDays() == data.getDailyDays()) && 
						(getWeeklyWeeks() == data.getWeeklyWeeks()) && 
						(getWeeklyDay() == data.getWeeklyDay()) && 
						(getMonthlyOption() == data.getMonthlyOption()) && 
						(getMonthlyDays() == data.getMonthlyDays()) && 
						(getMonthlyMonths1() == data.getMonthlyMonths1()) && 
						(getMonthlyTime() == data.getMonthlyTime()) && 
						(getMonthlyDayType() == data.getMonthlyDayType()) && 
						(getMonthlyMonths2() == data.getMonthlyMonths2()) && 
						(getYearlyOption() == data.getYearlyOption()) && 
						(getYearlyMonth1() == data.getYearlyMonth1()) && 
						(getYearlyDay() == data.getYearlyDay()) && 
						(getYearlyTime() == data.getYearlyTime()) && 
						(getYearlyDayType() == data.getYearlyDayType()) && 
						(getYearlyMonth2() == data.getYearlyMonth2()) && 
						(getCorrectiveActions() == data.getCorrectiveActions()) && 
						(getUserID() == data.getUserID()) && 
						(getSraHazardID() == data.getSraHazardID()) && 
						(getCustomerChecked() == data.getCustomerChecked());
				}
			}
			return (equals);

		}
  
		/// <summary>
		/// Each long id is folded into an int by XORing its low and high 32-bit halves. For
		/// example, 0x100000002 gives 2 ^ 1 = 3. Strings contribute only their Length, so equal
		/// objects still get equal hashes, but any text of the same length hashes the same. The
		/// text fields must not be null here, because Length is read from each of them.
		/// </summary>
		public override int GetHashCode()
		{
		return base.GetHashCode() ^ 
			status ^ 
			subject.Length ^ 
			(int) locationID ^ (int) (locationID >> 32) ^ 
			(int) categoryID ^ (int) (categoryID >> 32) ^ 
			dueDate.GetHashCode() ^ 
			amberWarning ^ 
			amberWarning ^ 
			assignTo.Length ^
			notes.Length ^
			pattern ^
			dailyOption ^ dailyDays ^ weeklyWeeks ^ weeklyDay ^
			monthlyOption ^ monthlyDays ^ monthlyMonths1 ^ monthlyTime ^
			monthlyDayType ^ monthlyMonths2 ^ yearlyOption ^ yearlyMonth1 ^
			yearlyDay ^ yearlyTime ^ yearlyDayType ^ yearlyMonth2 ^
			correctiveActions.Length ^ userID.Length ^ 
			(int) sraHazardID ^ (int) (sraHazardID >> 32) ^ 
			Convert.ToInt32(customerChecked);
		}

		/// <summary>
		/// A null target is ignored. Base fields are copied first, then every field of this class
		/// through its getter and setter.
		/// </summary>
		public void CopyTo(EHSTaskData data)
		{
			if (data != null)
			{
				base.CopyTo(data);
				data.setStatus(getStatus());
				data.setSubject(getSubject());
				data.setLocationID(getLocationID());
				data.setCategoryID(getCategoryID());
				data.setDueDate(getDueDate());
				data.setAmberWarning(getAmberWarning());
				data.setRedWarning(getRedWarning());
				data.setAssignTo(getAssignTo());
				data.setNotes(getNotes());
				data.setPattern(getPattern());
				data.setDailyOption(getDailyOption());
				data.setDailyDays(getDailyDays());
				data.setWeeklyWeeks(getWeeklyWeeks());
				data.setWeeklyDay(getWeeklyDay());
				data.setMonthlyOption(getMonthlyOption());
				data.setMonthlyDays(getMonthlyDays());
				data.setMonthlyMonths1(getMonthlyMonths1());
				data.setMonthlyTime(getMonthlyTime());
				data.setMonthlyDayType(getMonthlyDayType());
				data.setMonthlyMonths2(getMonthlyMonths2());
				data.setYearlyOption(getYearlyOption());
				data.setYearlyMonth1(getYearlyMonth1());
				data.setYearlyDay(getYearlyDay());
				data.setYearlyTime(getYearlyTime());
				data.setYearlyDayType(getYearlyDayType());
				data.setYearlyMonth2(getYearlyMonth2());
				data.setCorrectiveActions(getCorrectiveActions());
				data.setUserID(getUserID());
				data.setSraHazardID(getSraHazardID());
				data.setCustomerChecked(getCustomerChecked());
			}
		}
		
		#region Data access methods

		public int getStatus()
		{
			return (status);
		}

		public void setStatus(int n)
		{
			this.status = n;
		}

		public string getSubject()
		{
			return (subject);
		}

		public void setSubject(string txt)
		{
			subject = txt;
		}

		public long getLocationID()
		{
			return (locationID);
		}

		public void setLocationID(long l)
		{
			this.locationID = l;
		}

		public long getCategoryID()
		{
			return (categoryID);
		}

		public void setCategoryID(long l)
		{
			this.categoryID = l;
		}

		public DateTime getDueDate()
		{
			return (dueDate);
		}

		/// <summary>
		/// The date is kept exactly as passed, including its Kind. Equals compares it by ticks
		/// only.
		/// </summary>
		public void setDueDate(DateTime date)
		{
			this.dueDate = date;
		}

		public int getAmberWarning()
		{
			return (amberWarning);
		}

		public void setAmberWarning(int n)
		{
			this.amberWarning = n;
		}

		public int getRedWarning()
		{
			return (redWarning);
		}

		public void setRedWarning(int n)
		{
			this.redWarning = n;
		}

		public string getAssignTo()
		{
			return (assignTo);
		}

		/// <summary>
		/// Accepts null. GetHashCode reads the Length of this field.
		/// </summary>
		public void setAssignTo(string txt)
		{
			this.assignTo = txt;
		}

		public string getNotes()
		{
			return (notes);
		}

		public void setNotes(string txt)
		{
			this.notes = txt;
		}
		
		public int getPattern()
		{
			return (pattern);
		}

		public void setPattern(int n)
		{
			this.pattern = n;
		}

		public int getDailyOption()
		{
			return (dailyOption);
		}

		public void setDailyOption(int n)
		{
			this.dailyOption = n;
		}

		public int getDailyDays()
		{
			return (dailyDays);
		}

		public void setDailyDays(int n)
		{
			this.dailyDays = n;
		}

		public int getWeeklyWeeks()
		{
			return (weeklyWeeks);
		}

		public void setWeeklyWeeks(int n)
		{
			this.weeklyWeeks = n;
		}

		public int getWeeklyDay()
		{
			return (weeklyDay);
		}

		public void setWeeklyDay(int n)
		{
			this.weeklyDay = n;
		}

		public int getMonthlyOption()
		{
			return (monthlyOption);
		}

		public void setMonthlyOption(int n)
		{
			this.monthlyOption = n;
		}

		public int getMonthlyDays()
		{
			return (monthlyDays);
		}

		public void setMonthlyDays(int n)
		{
			this.monthlyDays = n;
		}

		public int getMonthlyMonths1()
		{
			return (monthlyMonths1);
		}

		public void setMonthlyMonths1(int n)
		{
			this.monthlyMonths1 = n;
		}

		public int getMonthlyTime()
		{
			return (monthlyTime);
		}

		public void setMonthlyTime(int n)
		{
			this.monthlyTime = n;
		}

		public int getMonthlyDayType()
		{
			return (monthlyDayType);
		}

		public void setMonthlyDayType(int n)
		{
			this.monthlyDayType = n;
		}

		public int getMonthlyMonths2()
		{
			return (monthlyMonths2);
		}

		public void setMonthlyMonths2(int n)
		{
			this.monthlyMonths2 = n;
		}

		public int getYearlyOption()
		{
			return (yearlyOption);
		}

		public void setYearlyOption(int n)
		{
			this.yearlyOption = n;
		}

		public int getYearlyMonth1()
		{
			return (yearlyMonth1);
		}

		public void setYearlyMonth1(int n)
		{
			this.yearlyMonth1 = n;
		}

		public int getYearlyDay()
		{
			return (yearlyDay);
		}

		public void setYearlyDay(int n)
		{
			this.yearlyDay = n;
		}

		public int getYearlyTime()
		{
			return (yearlyTime);
		}

		public void setYearlyTime(int n)
		{
			this.yearlyTime = n;
		}

		public int getYearlyDayType()
		{
			return (yearlyDayType);
		}

		public void setYearlyDayType(int n)
		{
			this.yearlyDayType = n;
		}

		public int getYearlyMonth2()
		{
			return (yearlyMonth2);
		}

		public void setYearlyMonth2(int n)
		{
			this.yearlyMonth2 = n;
		}

		public string getCorrectiveActions()
		{
			return (correctiveActions);
		}

		/// <summary>
		/// Accepts null. GetHashCode reads correctiveActions.Length.
		/// </summary>
		public void setCorrectiveActions(string txt)
		{
			this.correctiveActions = txt;
		}

		public string getUserID()
		{
			return (userID);
		}

		/// <summary>
		/// userID is a string, unlike the long id fields. Equals compares it by value, and the hash
		/// uses its length.
		/// </summary>
		public void setUserID(string txt)
		{
			userID = txt;
		}

		public long getSraHazardID()
		{
			return (sraHazardID);
		}

		/// <summary>
		/// Both halves of this long reach the hash through the folding in GetHashCode.
		/// </summary>
		public void setSraHazardID(long l)
		{
			this.sraHazardID = l;
		}

		public bool getCustomerChecked()
		{
			return customerChecked;
		}

		public void setCustomerChecked(bool b)
		{
			customerChecked = b;
		}

		#endregion Data access methods

	}

}
