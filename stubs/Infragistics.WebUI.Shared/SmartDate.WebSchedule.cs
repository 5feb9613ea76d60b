// Stand-in for the SmartDate of the Infragistics.WebUI.Shared assembly, added for the part 029
// (WebSchedule activities and views). Called members only, written from their callers: a date and time
// as an object (null stands for "no date"), compared and shifted like a DateTime.
namespace Infragistics.WebUI.Shared
{
	using System;

	/// <summary>A date and time held by reference.</summary>
	[Serializable]
	public partial class SmartDate : IComparable
	{
		private DateTime value;

		public SmartDate(DateTime value)
		{
			this.value = value;
		}

		public SmartDate(int year, int month, int day, int hour, int minute, int second)
		{
			this.value = new DateTime(year, month, day, hour, minute, second);
		}

		public SmartDate(int year, int month, int day) : this(year, month, day, 0, 0, 0)
		{
		}

		/// <summary>The date and time.</summary>
		public DateTime Value { get { return this.value; } }

		public static SmartDate Today { get { return new SmartDate(DateTime.Today); } }

		public static SmartDate Now { get { return new SmartDate(DateTime.Now); } }

		public int Year { get { return this.value.Year; } }
		public int Month { get { return this.value.Month; } }
		public int Day { get { return this.value.Day; } }
		public int Hour { get { return this.value.Hour; } }
		public int Minute { get { return this.value.Minute; } }
		public int Second { get { return this.value.Second; } }
		public DayOfWeek DayOfWeek { get { return this.value.DayOfWeek; } }
		public TimeSpan TimeOfDay { get { return this.value.TimeOfDay; } }
		public long Ticks { get { return this.value.Ticks; } }

		/// <summary>The day (time 00:00).</summary>
		public SmartDate Date { get { return new SmartDate(this.value.Date); } }

		public SmartDate Add(TimeSpan span) { return new SmartDate(this.value.Add(span)); }
		public SmartDate AddDays(double days) { return new SmartDate(this.value.AddDays(days)); }
		public SmartDate AddHours(double hours) { return new SmartDate(this.value.AddHours(hours)); }
		public SmartDate AddMinutes(double minutes) { return new SmartDate(this.value.AddMinutes(minutes)); }
		public SmartDate AddMonths(int months) { return new SmartDate(this.value.AddMonths(months)); }
		public SmartDate ToUniversalTime() { return new SmartDate(this.value.ToUniversalTime()); }

		public static implicit operator SmartDate(DateTime value) { return new SmartDate(value); }

		public static SmartDate operator +(SmartDate d, TimeSpan span) { return d == null ? null : d.Add(span); }
		public static SmartDate operator -(SmartDate d, TimeSpan span) { return d == null ? null : d.Add(-span); }
		public static TimeSpan operator -(SmartDate d1, SmartDate d2) { return d1.value - d2.value; }

		public static bool operator ==(SmartDate d1, SmartDate d2)
		{
			if (object.ReferenceEquals(d1, null) || object.ReferenceEquals(d2, null))
				return object.ReferenceEquals(d1, d2);
			return d1.value == d2.value;
		}

		public static bool operator !=(SmartDate d1, SmartDate d2) { return !(d1 == d2); }
		public static bool operator <(SmartDate d1, SmartDate d2) { return d1.value < d2.value; }
		public static bool operator >(SmartDate d1, SmartDate d2) { return d1.value > d2.value; }
		public static bool operator <=(SmartDate d1, SmartDate d2) { return d1.value <= d2.value; }
		public static bool operator >=(SmartDate d1, SmartDate d2) { return d1.value >= d2.value; }

		public override bool Equals(object obj)
		{
			SmartDate d = obj as SmartDate;
			return !object.ReferenceEquals(d, null) && d.value == this.value;
		}

		public override int GetHashCode() { return this.value.GetHashCode(); }

		public int CompareTo(object obj)
		{
			SmartDate d = obj as SmartDate;
			return d == null ? 1 : this.value.CompareTo(d.value);
		}

		public string ToString(string format, IFormatProvider provider) { return this.value.ToString(format, provider); }

		public override string ToString() { return this.value.ToString(System.Globalization.CultureInfo.InvariantCulture); }
	}
}
