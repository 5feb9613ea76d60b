using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The reminder of an appointment: fires the interval before the appointment starts.
	/// </summary>
	public class AppointmentReminder
	{
		private bool enabled;
		private int displayInterval = 15;
		private DisplayIntervalUnits displayIntervalUnits = DisplayIntervalUnits.Minutes;

		/// <summary>True when the reminder is on.</summary>
		public bool Enabled { get { return this.enabled; } set { this.enabled = value; } }

		/// <summary>How many units before the start the reminder fires.</summary>
		public int DisplayInterval { get { return this.displayInterval; } set { this.displayInterval = value; } }

		/// <summary>The units of DisplayInterval.</summary>
		public DisplayIntervalUnits DisplayIntervalUnits { get { return this.displayIntervalUnits; } set { this.displayIntervalUnits = value; } }

		internal void CopyFrom( AppointmentReminder other )
		{
			this.enabled = other.enabled;
			this.displayInterval = other.displayInterval;
			this.displayIntervalUnits = other.displayIntervalUnits;
		}
	}

	/// <summary>
	/// The command an appointment runs when it comes due.
	/// </summary>
	public class AppointmentAction
	{
		private string command = string.Empty;
		private string parameters = string.Empty;
		private bool enabled;

		/// <summary>The command (program or document) to run.</summary>
		public string Command { get { return this.command; } set { this.command = value ?? string.Empty; } }

		/// <summary>The command's parameters.</summary>
		public string Parameters { get { return this.parameters; } set { this.parameters = value ?? string.Empty; } }

		/// <summary>True when the action runs.</summary>
		public bool Enabled { get { return this.enabled; } set { this.enabled = value; } }

		internal bool IsEmpty { get { return this.command.Length == 0 && this.parameters.Length == 0 && !this.enabled; } }

		internal void CopyFrom( AppointmentAction other )
		{
			this.command = other.command;
			this.parameters = other.parameters;
			this.enabled = other.enabled;
		}
	}

	/// <summary>
	/// An appointment of a calendar: its subject and time span and the details the appointment
	/// dialog edits.
	/// </summary>
	public partial class Appointment : SubObjectBase
	{
		private UltraCalendarInfo calendarInfo;
		private DateTime startDateTime;
		private DateTime endDateTime;
		private string subject = string.Empty;
		private string location = string.Empty;
		private string description = string.Empty;
		private bool allDayEvent;
		private bool selected;
		private Color barColor = Color.Empty;
		private AppointmentReminder reminder;
		private AppointmentAction action;
		private AppointmentRecurrence recurrence;
		private Appointment recurringAppointmentRoot;
		private Owner owner;
		private Appearance appearance;
		private bool locked;
		internal AppointmentDialog apptDialog;

		/// <summary>
		/// Creates an appointment for the calendar from start to end with the subject. The
		/// appointment joins the calendar when it is added to its Appointments.
		/// </summary>
		public Appointment( UltraCalendarInfo owningCalendarInfo, DateTime startDateTime, DateTime endDateTime, string subject )
		{
			this.startDateTime = startDateTime;
			this.endDateTime = endDateTime;
			this.subject = subject ?? string.Empty;
		}

		/// <summary>Creates an appointment from start to end.</summary>
		public Appointment( DateTime startDateTime, DateTime endDateTime ) : this( null, startDateTime, endDateTime, string.Empty ) { }

		/// <summary>The calendar the appointment belongs to (null until it is added).</summary>
		public UltraCalendarInfo CalendarInfo { get { return this.calendarInfo; } }

		internal void InitCalendarInfo( UltraCalendarInfo calendarInfo ) { this.calendarInfo = calendarInfo; }

		/// <summary>The start.</summary>
		public DateTime StartDateTime
		{
			get { return this.startDateTime; }
			set { if ( this.startDateTime != value ) { this.startDateTime = value; this.NotifyPropChange( PropertyIds.StartDateTime ); } }
		}

		/// <summary>The end.</summary>
		public DateTime EndDateTime
		{
			get { return this.endDateTime; }
			set { if ( this.endDateTime != value ) { this.endDateTime = value; this.NotifyPropChange( PropertyIds.EndDateTime ); } }
		}

		/// <summary>Sets start and end together.</summary>
		internal void SetDateProperties( DateTime start, DateTime end, bool notify )
		{
			this.startDateTime = start;
			this.endDateTime = end;
			this.NotifyPropChange( PropertyIds.StartDateTime );
		}

		/// <summary>The subject.</summary>
		public string Subject
		{
			get { return this.subject; }
			set { value = value ?? string.Empty; if ( this.subject != value ) { this.subject = value; this.NotifyPropChange( PropertyIds.Subject ); } }
		}

		/// <summary>The location.</summary>
		public string Location
		{
			get { return this.location; }
			set { value = value ?? string.Empty; if ( this.location != value ) { this.location = value; this.NotifyPropChange( PropertyIds.Location ); } }
		}

		/// <summary>The description.</summary>
		public string Description
		{
			get { return this.description; }
			set { value = value ?? string.Empty; if ( this.description != value ) { this.description = value; this.NotifyPropChange( PropertyIds.Description ); } }
		}

		/// <summary>True for an all-day event.</summary>
		public bool AllDayEvent
		{
			get { return this.allDayEvent; }
			set { if ( this.allDayEvent != value ) { this.allDayEvent = value; this.NotifyPropChange( PropertyIds.AllDayEvent ); } }
		}

		/// <summary>The colour of the appointment's bar.</summary>
		public Color BarColor
		{
			get { return this.barColor; }
			set { if ( this.barColor != value ) { this.barColor = value; this.NotifyPropChange( PropertyIds.BarColor ); } }
		}

		/// <summary>True while the appointment is selected in a view.</summary>
		public bool Selected { get { return this.selected; } set { this.selected = value; } }

		/// <summary>The reminder.</summary>
		public AppointmentReminder Reminder
		{
			get
			{
				if ( this.reminder == null )
					this.reminder = new AppointmentReminder();
				return this.reminder;
			}
		}

		/// <summary>True when the action holds something.</summary>
		public bool HasAction { get { return this.action != null && !this.action.IsEmpty; } }

		/// <summary>The action.</summary>
		public AppointmentAction Action
		{
			get
			{
				if ( this.action == null )
					this.action = new AppointmentAction();
				return this.action;
			}
		}

		/// <summary>True when the appearance is set.</summary>
		public bool HasAppearance { get { return this.appearance != null; } }

		/// <summary>The appearance.</summary>
		public Appearance Appearance
		{
			get
			{
				if ( this.appearance == null )
					this.appearance = new Appearance();
				return this.appearance;
			}
		}

		/// <summary>The owner (resource) of the appointment.</summary>
		public Owner Owner { get { return this.owner; } set { this.owner = value; this.NotifyPropChange( PropertyIds.Owner ); } }

		/// <summary>True when the appointment belongs to the owner.</summary>
		public bool IsAssociatedWithOwner( Owner owner ) { return this.owner == owner; }

		/// <summary>True when the appointment cannot be changed.</summary>
		public bool Locked { get { return this.locked; } set { this.locked = value; } }

		/// <summary>True when the appointment or its owner is locked.</summary>
		public bool LockedResolved { get { return this.locked || ( this.owner != null && this.owner.Locked ); } }

		/// <summary>The recurrence, for the root of a recurring series.</summary>
		public AppointmentRecurrence Recurrence
		{
			get { return this.recurrence; }
			set { this.recurrence = value; this.NotifyPropChange( PropertyIds.Recurrence ); }
		}

		/// <summary>True for the root of a recurring series.</summary>
		public bool IsRecurringAppointmentRoot { get { return this.recurrence != null; } }

		/// <summary>The root of the series an occurrence belongs to, or null.</summary>
		public Appointment RecurringAppointmentRoot { get { return this.recurringAppointmentRoot; } }

		/// <summary>Tells the listeners that the recurrence changed.</summary>
		internal void NotifyRecurrenceChange() { this.NotifyPropChange( PropertyIds.Recurrence ); }

		/// <summary>
		/// Moves an all-day appointment into the calendar's logical day; with logical days that
		/// start at midnight there is nothing to move.
		/// </summary>
		internal void MoveIntoToLogicalDay() { this.MoveIntoToLogicalDay( this.calendarInfo ); }

		internal void MoveIntoToLogicalDay( UltraCalendarInfo calendarInfo )
		{
			if ( calendarInfo == null || !calendarInfo.IsLogicalDayDifferent )
				return;
			DateTime start, end;
			calendarInfo.GetLogicalDayExtent( this.startDateTime, out start, out end, false );
			TimeSpan duration = this.endDateTime - this.startDateTime;
			this.startDateTime = start;
			this.endDateTime = start + duration;
		}

		/// <summary>
		/// A copy of the appointment's values (not of its calendar or listeners).
		/// </summary>
		internal Appointment InternalClone()
		{
			Appointment copy = new Appointment( this.calendarInfo, this.startDateTime, this.endDateTime, this.subject );
			copy.calendarInfo = this.calendarInfo;
			copy.location = this.location;
			copy.description = this.description;
			copy.allDayEvent = this.allDayEvent;
			copy.barColor = this.barColor;
			copy.owner = this.owner;
			copy.locked = this.locked;
			copy.Reminder.CopyFrom( this.Reminder );
			copy.Action.CopyFrom( this.Action );
			return copy;
		}

		/// <summary>A copy of the appointment.</summary>
		public Appointment Clone( bool includeRecurrence, bool includeCalendarInfo )
		{
			Appointment copy = this.InternalClone();
			if ( !includeCalendarInfo )
				copy.calendarInfo = null;
			if ( includeRecurrence )
				copy.recurrence = this.recurrence;
			return copy;
		}
	}

	/// <summary>
	/// The appointments of a calendar.
	/// </summary>
	public class AppointmentsCollection : SubObjectBase, IEnumerable
	{
		private ArrayList list = new ArrayList();
		private UltraCalendarInfo calendarInfo;

		internal AppointmentsCollection( UltraCalendarInfo calendarInfo ) { this.calendarInfo = calendarInfo; }

		/// <summary>The number of appointments.</summary>
		public int Count { get { return this.list.Count; } }

		/// <summary>The appointment at the index.</summary>
		public Appointment this[ int index ] { get { return (Appointment)this.list[ index ]; } }

		/// <summary>Adds the appointment to the calendar.</summary>
		public void Add( Appointment appointment )
		{
			if ( appointment == null )
				throw new ArgumentNullException( "appointment" );
			if ( this.list.Contains( appointment ) )
				return;
			this.list.Add( appointment );
			appointment.InitCalendarInfo( this.calendarInfo );
			appointment.SubObjectPropChanged += this.SubObjectPropChangeHandler;
			this.NotifyPropChange( PropertyIds.Appointments );
		}

		/// <summary>Creates an appointment from start to end with the subject and adds it.</summary>
		public Appointment Add( DateTime start, DateTime end, string subject )
		{
			Appointment appointment = new Appointment( this.calendarInfo, start, end, subject );
			this.Add( appointment );
			return appointment;
		}

		/// <summary>Removes the appointment.</summary>
		public void Remove( Appointment appointment )
		{
			if ( !this.list.Contains( appointment ) )
				return;
			this.list.Remove( appointment );
			appointment.SubObjectPropChanged -= this.SubObjectPropChangeHandler;
			appointment.InitCalendarInfo( null );
			this.NotifyPropChange( PropertyIds.Appointments );
		}

		/// <summary>True when the calendar holds the appointment.</summary>
		public bool Contains( Appointment appointment ) { return this.list.Contains( appointment ); }

		/// <summary>Passes an appointment's change on to the listeners.</summary>
		protected override void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
			this.NotifyPropChange( PropertyIds.Appointments, propChange );
		}

		/// <summary>Enumerates the appointments.</summary>
		public IEnumerator GetEnumerator() { return this.list.GetEnumerator(); }
	}

	/// <summary>
	/// Arguments of the calendar's ValidateAppointment event: the appointment with the dialog's
	/// values, the original and whether the dialog saves and closes.
	/// </summary>
	public class ValidateAppointmentEventArgs : EventArgs
	{
		private Appointment appointment;
		private Appointment originalAppointment;
		private bool closeDialog;
		private bool saveChanges = true;
		private string message;

		/// <summary>Creates the arguments.</summary>
		public ValidateAppointmentEventArgs( Appointment appointment, Appointment originalAppointment, bool closeDialog )
		{
			this.appointment = appointment;
			this.originalAppointment = originalAppointment;
			this.closeDialog = closeDialog;
		}

		/// <summary>The appointment holding the dialog's values.</summary>
		public Appointment Appointment { get { return this.appointment; } }

		/// <summary>The appointment being edited (null for a new one).</summary>
		public Appointment OriginalAppointment { get { return this.originalAppointment; } }

		/// <summary>True when the dialog closes after this.</summary>
		public bool CloseDialog { get { return this.closeDialog; } set { this.closeDialog = value; } }

		/// <summary>True when the values are saved.</summary>
		public bool SaveChanges { get { return this.saveChanges; } set { this.saveChanges = value; } }

		/// <summary>A message shown to the user (empty for none).</summary>
		public string Message { get { return this.message; } set { this.message = value; } }
	}

	/// <summary>
	/// Handles the calendar's ValidateAppointment event.
	/// </summary>
	public delegate void ValidateAppointmentEventHandler( object sender, ValidateAppointmentEventArgs e );
}
