// The recurrence of a recurring activity (its root activity and its variances), the variance of an
// appointment and the collections they are held in; written from the callers in Activity.cs and
// Appointment.cs.
namespace Infragistics.WebUI.WebSchedule
{
	using System;
	using System.Collections;
	using Infragistics.WebUI.Shared;

	/// <summary>
	/// The pattern of a recurring activity: its root activity and the variances of its occurrences.
	/// </summary>
	public partial class Recurrence : WebDataObject
	{
		private Activity rootActivity;
		private VariancesCollection variances;

		/// <summary>
		/// The recurrence of the root activity; its key is a new one.
		/// </summary>
		public Recurrence( Activity rootActivity )
		{
			this.rootActivity = rootActivity;
			this.Key = Guid.NewGuid().ToString();
		}

		public Activity RootActivity { get { return this.rootActivity; } }

		public WebScheduleInfo ScheduleInfo
		{
			get { return this.rootActivity == null ? null : this.rootActivity.ScheduleInfo; }
		}

		/// <summary>
		/// The changed occurrences of the series.
		/// </summary>
		public VariancesCollection Variances
		{
			get
			{
				if ( this.variances == null )
					this.variances = new VariancesCollection( this );
				return this.variances;
			}
		}

		/// <summary>
		/// True when the series has an occurrence on a day (UTC date) after the root's first day and up to
		/// EndDateUtc that no variance replaces: by Period 'D' every PeriodMultiple days, 'W' on the days
		/// of DayOfWeekMaskUtc (1 &lt;&lt; DayOfWeek; the root's day when empty) every PeriodMultiple weeks,
		/// 'M' on DayOfMonth every PeriodMultiple months, 'Y' on DayOfMonth of MonthOfYear (the root's
		/// when 0) every PeriodMultiple years.
		/// </summary>
		internal bool OccursOn( DateTime dayUtc )
		{
			DateTime first = this.rootActivity.StartDateTimeUtc.Value.Date;
			if ( dayUtc <= first || ( this.EndDateUtc != null && dayUtc > this.EndDateUtc.Value.Date ) )
				return false;
			foreach ( Activity variance in this.Variances )
				if ( variance.OriginalStartDateTimeUtc != null && variance.OriginalStartDateTimeUtc.Value.Date == dayUtc )
					return false;
			int every = this.PeriodMultiple > 0 ? this.PeriodMultiple : 1;
			int dayOfMonth = this.DayOfMonth > 0 ? this.DayOfMonth : first.Day;
			switch ( this.Period )
			{
				case 'D':
					return ( dayUtc - first ).Days % every == 0;
				case 'W':
					int mask = this.DayOfWeekMaskUtc != 0 ? this.DayOfWeekMaskUtc : 1 << (int)first.DayOfWeek;
					return ( mask & 1 << (int)dayUtc.DayOfWeek ) != 0 && ( dayUtc - first.AddDays( -(int)first.DayOfWeek ) ).Days / 7 % every == 0;
				case 'M':
					return dayUtc.Day == dayOfMonth && ( ( dayUtc.Year - first.Year ) * 12 + dayUtc.Month - first.Month ) % every == 0;
				case 'Y':
					return dayUtc.Day == dayOfMonth && dayUtc.Month == ( this.MonthOfYear > 0 ? this.MonthOfYear : first.Month ) && ( dayUtc.Year - first.Year ) % every == 0;
			}
			return false;
		}
	}

	/// <summary>
	/// A variance: an occurrence of a recurring series changed on its own.
	/// </summary>
	public partial interface IVariance
	{
		/// <summary>
		/// The start (UTC) the occurrence had in the series.
		/// </summary>
		SmartDate OriginalStartDateTimeUtc { get; set; }
	}

	/// <summary>
	/// A changed occurrence of a recurring appointment.
	/// </summary>
	public partial class AppointmentVariance : Appointment, IVariance
	{
		public AppointmentVariance( WebScheduleInfo scheduleInfo, Recurrence recurrence ) : base( scheduleInfo )
		{
			this.SetRecurrence( recurrence );
			this.Kind = ActivityKind.Variance;
		}

		/// <summary>
		/// The start (UTC) the occurrence had in the series.
		/// </summary>
		public new SmartDate OriginalStartDateTimeUtc
		{
			get { return base.OriginalStartDateTimeUtc; }
			set { this.SetValue( OriginalStartDateTimeUtcId, value ); }
		}

		SmartDate IVariance.OriginalStartDateTimeUtc
		{
			get { return this.OriginalStartDateTimeUtc; }
			set { this.OriginalStartDateTimeUtc = value; }
		}
	}

	/// <summary>
	/// The variances of a recurrence.
	/// </summary>
	public partial class VariancesCollection : IEnumerable
	{
		private ArrayList list = new ArrayList();
		private Recurrence recurrence;

		internal VariancesCollection( Recurrence recurrence )
		{
			this.recurrence = recurrence;
		}

		public int Count { get { return this.list.Count; } }

		public Activity this[ int index ] { get { return (Activity)this.list[ index ]; } }

		public int Add( Activity variance )
		{
			variance.SetOwner( this.recurrence );
			return this.list.Add( variance );
		}

		public IEnumerator GetEnumerator()
		{
			return this.list.GetEnumerator();
		}
	}

	/// <summary>
	/// The recurrences of a schedule.
	/// </summary>
	public partial class RecurrencesCollection : IEnumerable
	{
		private ArrayList list = new ArrayList();
		private object owner;

		internal RecurrencesCollection( object owner )
		{
			this.owner = owner;
		}

		public int Count { get { return this.list.Count; } }

		public Recurrence this[ int index ] { get { return (Recurrence)this.list[ index ]; } }

		public int Add( Recurrence recurrence )
		{
			recurrence.SetOwner( this.owner );
			return this.list.Add( recurrence );
		}

		public IEnumerator GetEnumerator()
		{
			return this.list.GetEnumerator();
		}
	}

	/// <summary>
	/// The activities of a schedule.
	/// </summary>
	public partial class ActivitiesCollection : IEnumerable
	{
		private ArrayList list = new ArrayList();
		private object owner;

		internal ActivitiesCollection( object owner )
		{
			this.owner = owner;
		}

		public int Count { get { return this.list.Count; } }

		public Activity this[ int index ] { get { return (Activity)this.list[ index ]; } }

		public int Add( Activity activity )
		{
			activity.SetOwner( this.owner );
			return this.list.Add( activity );
		}

		public void Remove( Activity activity )
		{
			this.list.Remove( activity );
			activity.SetOwner( null );
		}

		public void Clear()
		{
			foreach ( Activity a in this.list )
				a.SetOwner( null );
			this.list.Clear();
		}

		public IEnumerator GetEnumerator()
		{
			return this.list.GetEnumerator();
		}
	}
}
