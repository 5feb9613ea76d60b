using System;
using System.Collections;
using System.ComponentModel;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The calendar data shared by the schedule controls and dialogs: the appointments and the
	/// rules for them. Days run from midnight to midnight.
	/// </summary>
	public partial class UltraCalendarInfo : Component
	{
		private AppointmentsCollection appointments;
		private bool allowAllDayEvents = true;
		private bool allowRecurringAppointments = true;
		private bool isDisposed;

		/// <summary>Creates the calendar.</summary>
		public UltraCalendarInfo() { }

		/// <summary>The appointments.</summary>
		public AppointmentsCollection Appointments
		{
			get
			{
				if ( this.appointments == null )
					this.appointments = new AppointmentsCollection( this );
				return this.appointments;
			}
		}

		/// <summary>True when all-day events may be made.</summary>
		public bool AllowAllDayEvents { get { return this.allowAllDayEvents; } set { this.allowAllDayEvents = value; } }

		/// <summary>True when appointments may recur.</summary>
		public bool AllowRecurringAppointments { get { return this.allowRecurringAppointments; } set { this.allowRecurringAppointments = value; } }

		/// <summary>True once disposed.</summary>
		public bool IsDisposed { get { return this.isDisposed; } }

		/// <summary>Marks the calendar disposed.</summary>
		protected override void Dispose( bool disposing )
		{
			this.isDisposed = true;
			base.Dispose( disposing );
		}

		/// <summary>The days of the week, indexed by DayOfWeek.</summary>
		public DaysOfWeekCollection DaysOfWeek { get { return new DaysOfWeekCollection(); } }

		/// <summary>False: the logical day is the calendar day.</summary>
		public bool IsLogicalDayDifferent { get { return false; } }

		/// <summary>Returns the logical day (midnight to midnight) that holds the date.</summary>
		public void GetLogicalDayExtent( DateTime date, out DateTime start, out DateTime end, bool exclusiveEnd )
		{
			start = date.Date;
			end = exclusiveEnd ? start.AddDays( 1 ) : start.AddDays( 1 ).AddTicks( -1 );
		}

		/// <summary>True: every time lies in a logical day.</summary>
		public bool IsTimeInLogicalDay( DateTime date ) { return true; }

		/// <summary>True: every date lies in some logical day.</summary>
		public bool DoesDateIntersectWithAnyLogicalDay( DateTime date ) { return true; }

		/// <summary>The earliest time of the date's day.</summary>
		public static DateTime ForceEarliestTimeOfDay( DateTime date ) { return date.Date; }

		/// <summary>Fills the list with the times of day offered for appointments (every half hour).</summary>
		public static void PopulateListWithAppointmentTimes( UltraCalendarInfo calendarInfo, ArrayList times )
		{
			for ( DateTime time = DateTime.Today; time < DateTime.Today.AddDays( 1 ); time = time.AddMinutes( 30 ) )
				times.Add( time );
		}

		/// <summary>Removes a recurring appointment's series.</summary>
		public bool DeleteRecurringAppointment( Appointment appointment )
		{
			Appointment root = appointment.IsRecurringAppointmentRoot ? appointment : appointment.RecurringAppointmentRoot;
			if ( root == null )
				return false;
			this.Appointments.Remove( root );
			return true;
		}

		/// <summary>Occurs when the appointment dialog saves an appointment.</summary>
		public event ValidateAppointmentEventHandler ValidateAppointment;

		/// <summary>Occurs when the recurrence dialog saves a recurrence.</summary>
		public event EventHandler ValidateAppointmentRecurrence;

		/// <summary>Occurs before the recurrence dialog is shown.</summary>
		public event EventHandler BeforeDisplayAppointmentRecurrenceDialog;

		/// <summary>Occurs when the appointment dialog closes.</summary>
		public event EventHandler AfterCloseAppointmentDialog;

		/// <summary>Occurs when the recurrence dialog closes.</summary>
		public event EventHandler AfterCloseAppointmentRecurrenceDialog;

		/// <summary>Occurs after a recurring appointment was deleted.</summary>
		public event EventHandler AfterRecurringAppointmentDeleted;

		internal void FireValidateAppointment( ValidateAppointmentEventArgs e )
		{
			if ( this.ValidateAppointment != null )
				this.ValidateAppointment( this, e );
		}

		internal void FireValidateAppointmentRecurrence( ValidateAppointmentRecurrenceEventArgs e )
		{
			if ( this.ValidateAppointmentRecurrence != null )
				this.ValidateAppointmentRecurrence( this, e );
		}

		internal void FireBeforeDisplayAppointmentRecurrenceDialog( DisplayAppointmentRecurrenceDialogEventArgs e )
		{
			if ( this.BeforeDisplayAppointmentRecurrenceDialog != null )
				this.BeforeDisplayAppointmentRecurrenceDialog( this, e );
		}

		internal void FireAfterCloseAppointmentDialog( Appointment appointment )
		{
			if ( this.AfterCloseAppointmentDialog != null )
				this.AfterCloseAppointmentDialog( appointment, EventArgs.Empty );
		}

		internal void FireAfterCloseAppointmentRecurrenceDialog( Appointment appointment )
		{
			if ( this.AfterCloseAppointmentRecurrenceDialog != null )
				this.AfterCloseAppointmentRecurrenceDialog( appointment, EventArgs.Empty );
		}

		internal void FireAfterRecurringAppointmentDeleted( AfterRecurringAppointmentDeletedEventArgs e )
		{
			if ( this.AfterRecurringAppointmentDeleted != null )
				this.AfterRecurringAppointmentDeleted( this, e );
		}
	}

	/// <summary>
	/// The days of the week of a calendar.
	/// </summary>
	public class DaysOfWeekCollection
	{
		/// <summary>The day.</summary>
		public DayOfWeekInfo this[ DayOfWeek day ] { get { return new DayOfWeekInfo( day ); } }
	}

	/// <summary>
	/// A day of the week.
	/// </summary>
	public class DayOfWeekInfo
	{
		private DayOfWeek day;

		internal DayOfWeekInfo( DayOfWeek day ) { this.day = day; }

		/// <summary>The day's full name in the current culture.</summary>
		public string LongDescriptionResolved { get { return System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.GetDayName( this.day ); } }
	}
}
