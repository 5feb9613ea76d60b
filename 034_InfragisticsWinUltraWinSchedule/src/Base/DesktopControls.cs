using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinSchedule
{
	/// <summary>
	/// The kinds of look objects a calendar look can reset.
	/// </summary>
	public enum LookObjects
	{
		/// <summary>The looks of single dates.</summary>
		DayLook = 0,
	}

	/// <summary>
	/// How the day tool tips of a month view show.
	/// </summary>
	public enum TipStyleDay
	{
		/// <summary>In a tool tip window.</summary>
		Window = 0,
		/// <summary>No tool tip.</summary>
		None = 1,
	}

	/// <summary>
	/// The look (appearance) of one date.
	/// </summary>
	public partial class DayLook
	{
		private DateTime date;

		internal DayLook( DateTime date ) { this.date = date.Date; }

		/// <summary>The date.</summary>
		public DateTime Date { get { return this.date; } }

		/// <summary>True when an appearance is set.</summary>
		public bool HasAppearance { get { return this.Appearance != null; } }

		/// <summary>The date's appearance, or null.</summary>
		public Appearance Appearance { get; set; }

		/// <summary>Clears the appearance.</summary>
		public void ResetAppearance() { this.Appearance = null; }

		/// <summary>True when a header appearance is set.</summary>
		public bool HasHeaderAppearance { get { return this.HeaderAppearance != null; } }

		/// <summary>The appearance of the day's header, or null.</summary>
		public Appearance HeaderAppearance { get; set; }
	}

	/// <summary>
	/// A holiday (a named span of days) of a calendar.
	/// </summary>
	public partial class Holiday : SubObjectBase
	{
		internal Holiday( DateTime startDate, int numberOfDays, string name )
		{
			this.StartDate = startDate.Date;
			this.NumberOfDays = numberOfDays;
			this.Name = name;
		}

		/// <summary>The first day.</summary>
		public DateTime StartDate { get; set; }

		/// <summary>How many days the holiday lasts.</summary>
		public int NumberOfDays { get; set; }

		/// <summary>The holiday's name.</summary>
		public string Name { get; set; }

		/// <summary>True when an appearance is set.</summary>
		public bool HasAppearance { get { return this.Appearance != null; } }

		/// <summary>The holiday's appearance, or null.</summary>
		public Appearance Appearance { get; set; }

		/// <summary>True when the date is one of the holiday's days.</summary>
		public bool Contains( DateTime date )
		{
			DateTime day = date.Date;
			return day >= this.StartDate && day < this.StartDate.AddDays( Math.Max( 1, this.NumberOfDays ) );
		}
	}

	/// <summary>
	/// The holidays of a calendar.
	/// </summary>
	public class HolidaysCollection : IEnumerable
	{
		private ArrayList list = new ArrayList();

		/// <summary>The number of holidays.</summary>
		public int Count { get { return this.list.Count; } }

		/// <summary>The holiday at the index.</summary>
		public Holiday this[ int index ] { get { return (Holiday)this.list[ index ]; } }

		/// <summary>Adds a holiday of the number of days from the start date.</summary>
		public Holiday Add( DateTime startDate, int numberOfDays, string name )
		{
			Holiday holiday = new Holiday( startDate, numberOfDays, name );
			this.list.Add( holiday );
			return holiday;
		}

		/// <summary>Removes the holiday.</summary>
		public void Remove( Holiday holiday ) { this.list.Remove( holiday ); }

		/// <summary>Removes every holiday.</summary>
		public void Clear() { this.list.Clear(); }

		/// <summary>The holidays that include the date.</summary>
		public HolidaysCollection On( DateTime date )
		{
			HolidaysCollection found = new HolidaysCollection();
			foreach ( Holiday holiday in this.list )
			{
				if ( holiday.Contains( date ) )
					found.list.Add( holiday );
			}
			return found;
		}

		/// <summary>Enumerates the holidays.</summary>
		public IEnumerator GetEnumerator() { return this.list.GetEnumerator(); }
	}

	/// <summary>
	/// A year of a calendar.
	/// </summary>
	public class Year
	{
		internal Year( int yearNumber ) { this.YearNumber = yearNumber; }

		/// <summary>The year, for example 2007.</summary>
		public int YearNumber { get; private set; }
	}

	/// <summary>
	/// A month of a calendar.
	/// </summary>
	public partial class Month
	{
		private DateTime firstDay;

		internal Month( DateTime date ) { this.firstDay = new DateTime( date.Year, date.Month, 1 ); }

		/// <summary>The year the month is in.</summary>
		public Year Year { get { return new Year( this.firstDay.Year ); } }

		/// <summary>The month's number, 1 to 12.</summary>
		public int MonthNumber { get { return this.firstDay.Month; } }

		/// <summary>The number of days in the month.</summary>
		public int DaysInMonth { get { return DateTime.DaysInMonth( this.firstDay.Year, this.firstDay.Month ); } }

		internal DateTime FirstDay { get { return this.firstDay; } }

		/// <summary>True when the first month comes after the second.</summary>
		public static bool GreaterThan( Month month1, Month month2 ) { return month1.firstDay > month2.firstDay; }
	}

	/// <summary>
	/// A day of a calendar.
	/// </summary>
	public partial class Day
	{
		private DateTime date;
		private UltraCalendarInfo calendarInfo;

		internal Day( DateTime date, UltraCalendarInfo calendarInfo )
		{
			this.date = date.Date;
			this.calendarInfo = calendarInfo;
		}

		/// <summary>The date.</summary>
		public DateTime Date { get { return this.date; } }

		/// <summary>The holidays that include the day.</summary>
		public HolidaysCollection Holidays { get { return this.calendarInfo != null ? this.calendarInfo.Holidays.On( this.date ) : new HolidaysCollection(); } }

		/// <summary>True when the day has an appointment or a holiday.</summary>
		public bool HasActivity
		{
			get
			{
				if ( this.Holidays.Count > 0 )
					return true;
				if ( this.calendarInfo != null )
				{
					foreach ( Appointment appointment in this.calendarInfo.Appointments )
					{
						if ( appointment.StartDateTime.Date <= this.date && appointment.EndDateTime.Date >= this.date )
							return true;
					}
				}
				return false;
			}
		}
	}

	public partial class UltraCalendarInfo
	{
		private HolidaysCollection holidays;

		/// <summary>The holidays.</summary>
		public HolidaysCollection Holidays
		{
			get
			{
				if ( this.holidays == null )
					this.holidays = new HolidaysCollection();
				return this.holidays;
			}
		}

		/// <summary>The month that holds the date.</summary>
		public Month GetMonth( DateTime date ) { return new Month( date ); }

		/// <summary>The day of the date.</summary>
		public Day GetDay( DateTime date ) { return new Day( date, this ); }
	}

	/// <summary>
	/// The appearances of a calendar and the looks of single dates.
	/// </summary>
	public partial class UltraCalendarLook : Component
	{
		private AppearancesCollection appearances;
		private Hashtable dayLooks = new Hashtable();

		/// <summary>Creates the look.</summary>
		public UltraCalendarLook() { }

		/// <summary>Creates the look and adds it to the container.</summary>
		public UltraCalendarLook( IContainer container ) : this() { container.Add( this ); }

		/// <summary>The named appearances.</summary>
		public AppearancesCollection Appearances
		{
			get
			{
				if ( this.appearances == null )
					this.appearances = new AppearancesCollection();
				return this.appearances;
			}
		}

		/// <summary>The look of the date; created when asked for and not there yet.</summary>
		public DayLook GetDayLook( DateTime date, bool create )
		{
			DayLook look = (DayLook)this.dayLooks[ date.Date ];
			if ( look == null && create )
			{
				look = new DayLook( date );
				this.dayLooks[ date.Date ] = look;
			}
			return look;
		}

		/// <summary>The dates that have a look with an appearance.</summary>
		internal DateTime[] GetDatesWithLooks()
		{
			ArrayList dates = new ArrayList();
			foreach ( DayLook look in this.dayLooks.Values )
			{
				if ( look.HasAppearance )
					dates.Add( look.Date );
			}
			return (DateTime[])dates.ToArray( typeof( DateTime ) );
		}

		/// <summary>Removes the looks of the kind.</summary>
		public void ResetDateLooks( LookObjects lookObjects )
		{
			if ( lookObjects == LookObjects.DayLook )
				this.dayLooks.Clear();
		}
	}

	namespace CalendarCombo
	{
		/// <summary>
		/// A button shown in the drop down of a calendar combo (for example "Today").
		/// </summary>
		public class DateButton
		{
			/// <summary>The button's caption.</summary>
			public string Caption { get; set; }

			/// <summary>What the button does.</summary>
			public DateButtonAction Action { get; set; }
		}

		/// <summary>
		/// What a date button does.
		/// </summary>
		public enum DateButtonAction
		{
			/// <summary>Selects today.</summary>
			SelectToday = 0,
		}

		/// <summary>
		/// The date buttons of a calendar combo.
		/// </summary>
		public class DateButtonsCollection : CollectionBase
		{
			/// <summary>Adds the button.</summary>
			public int Add( DateButton button ) { return this.List.Add( button ); }

			/// <summary>Adds the buttons.</summary>
			public void AddRange( DateButton[] buttons ) { foreach ( DateButton button in buttons ) this.List.Add( button ); }

			/// <summary>The button at the index.</summary>
			public DateButton this[ int index ] { get { return (DateButton)this.List[ index ]; } }
		}
	}

	/// <summary>
	/// A date entry box with a drop-down calendar.
	/// </summary>
	public partial class UltraCalendarCombo : Control, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() { }

		private DateTimePicker picker = new DateTimePicker();
		private object value = DateTime.Today;
		private bool settingPicker;
		private CalendarCombo.DateButtonsCollection dateButtons = new CalendarCombo.DateButtonsCollection();
		private Appearance appearance;
		private bool readOnly;

		/// <summary>Creates the control.</summary>
		public UltraCalendarCombo()
		{
			this.picker.Dock = DockStyle.Fill;
			this.picker.Format = DateTimePickerFormat.Short;
			this.picker.ValueChanged += delegate
			{
				if ( this.settingPicker )
					return;
				// a date without the time of day the picker keeps from its creation
				this.value = this.picker.Value.Date;
				this.picker.Format = DateTimePickerFormat.Short;
				this.OnValueChanged( EventArgs.Empty );
			};
			this.Controls.Add( this.picker );
			this.Size = new Size( 121, 21 );
		}

		/// <summary>The date (a DateTime), or DBNull.Value when empty; set null, an empty string or DBNull to empty it.</summary>
		public object Value
		{
			get { return this.value; }
			set
			{
				object old = this.value;
				if ( value is DateTime )
				{
					this.value = value;
					this.picker.Format = DateTimePickerFormat.Short;
					this.settingPicker = true;
					try { this.picker.Value = (DateTime)value; }
					finally { this.settingPicker = false; }
				}
				else
				{
					this.value = DBNull.Value;
					this.picker.Format = DateTimePickerFormat.Custom;
					this.picker.CustomFormat = " ";
				}
				if ( !object.Equals( old, this.value ) )
					this.OnValueChanged( EventArgs.Empty );
			}
		}

		/// <summary>Occurs when the date changes.</summary>
		public event EventHandler ValueChanged;

		/// <summary>Raises ValueChanged.</summary>
		protected virtual void OnValueChanged( EventArgs e )
		{
			if ( this.ValueChanged != null )
				this.ValueChanged( this, e );
		}

		/// <summary>True when the date may be empty.</summary>
		public bool AllowNull { get; set; }

		/// <summary>True when the user cannot change the date.</summary>
		public bool ReadOnly
		{
			get { return this.readOnly; }
			set { this.readOnly = value; this.picker.Enabled = !value; }
		}

		/// <summary>The buttons of the drop down.</summary>
		public CalendarCombo.DateButtonsCollection DateButtons { get { return this.dateButtons; } }

		/// <summary>The height when not sized automatically.</summary>
		public int NonAutoSizeHeight { get; set; }

		/// <summary>The appearance.</summary>
		public Appearance Appearance
		{
			get
			{
				if ( this.appearance == null )
					this.appearance = new Appearance();
				return this.appearance;
			}
			set { this.appearance = value; }
		}
	}

	/// <summary>Arguments of BeforeDisplayDayToolTip: the day and its tip text.</summary>
	public partial class DayToolTipEventArgs : EventArgs
	{
		internal DayToolTipEventArgs( Day day ) { this.Day = day; }

		/// <summary>The day.</summary>
		public Day Day { get; private set; }

		/// <summary>The tool tip text shown.</summary>
		public string ToolTip { get; set; }
	}

	/// <summary>Handles BeforeDisplayDayToolTip.</summary>
	public delegate void BeforeDisplayDayToolTipEventHandler( object sender, DayToolTipEventArgs e );

	/// <summary>Arguments of BeforeMonthScroll: the month that will come first.</summary>
	public partial class BeforeMonthScrollEventArgs : CancelEventArgs
	{
		internal BeforeMonthScrollEventArgs( Month newFirstMonth ) { this.NewFirstMonth = newFirstMonth; }

		/// <summary>The month that will be shown first.</summary>
		public Month NewFirstMonth { get; private set; }
	}

	/// <summary>Handles BeforeMonthScroll.</summary>
	public delegate void BeforeMonthScrollEventHandler( object sender, BeforeMonthScrollEventArgs e );

	/// <summary>Arguments of AfterDisplayMonthPopup.</summary>
	public partial class AfterDisplayMonthPopupEventArgs : EventArgs
	{
		internal AfterDisplayMonthPopupEventArgs( Month month ) { this.Month = month; }

		/// <summary>The month.</summary>
		public Month Month { get; private set; }

		/// <summary>The month the view scrolls to.</summary>
		public Month MonthScrollingTo { get; set; }
	}

	/// <summary>Handles AfterDisplayMonthPopup.</summary>
	public delegate void AfterDisplayMonthPopupEventHandler( object sender, AfterDisplayMonthPopupEventArgs e );

	/// <summary>
	/// The months a month view shows, first to last.
	/// </summary>
	public class VisibleMonthsCollection
	{
		private VisibleMonth[] months;

		internal VisibleMonthsCollection( VisibleMonth[] months ) { this.months = months; }

		/// <summary>The number of months shown.</summary>
		public int Count { get { return this.months.Length; } }

		/// <summary>The month at the index.</summary>
		public VisibleMonth this[ int index ] { get { return this.months[ index ]; } }
	}

	/// <summary>
	/// A visible month of a month view.
	/// </summary>
	public class VisibleMonth
	{
		internal VisibleMonth( Month month ) { this.Month = month; }

		/// <summary>The month.</summary>
		public Month Month { get; private set; }
	}

	/// <summary>
	/// Several months side by side; dates with a look or a holiday are shown bold, and a day's
	/// tool tip comes from BeforeDisplayDayToolTip.
	/// </summary>
	public partial class UltraMonthViewMulti : Control, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() { }

		private MonthCalendar calendar = new MonthCalendar();
		private UltraCalendarInfo calendarInfo;
		private UltraCalendarLook calendarLook;
		private System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
		private DateTime toolTipDate;

		/// <summary>Creates the control.</summary>
		public UltraMonthViewMulti()
		{
			this.calendar.Dock = DockStyle.Fill;
			this.calendar.MaxSelectionCount = 1;
			this.calendar.DateChanged += delegate { this.OnVisibleMonthsChanged(); };
			this.calendar.MouseMove += this.OnCalendarMouseMove;
			this.calendar.MouseDown += delegate( object sender, MouseEventArgs e ) { this.OnMouseDown( e ); };
			this.Controls.Add( this.calendar );
		}

		/// <summary>The calendar data (appointments and holidays).</summary>
		public UltraCalendarInfo CalendarInfo
		{
			get
			{
				if ( this.calendarInfo == null )
					this.calendarInfo = new UltraCalendarInfo();
				return this.calendarInfo;
			}
			set { this.calendarInfo = value; }
		}

		/// <summary>The looks of the dates.</summary>
		public UltraCalendarLook CalendarLook
		{
			get
			{
				if ( this.calendarLook == null )
					this.calendarLook = new UltraCalendarLook();
				return this.calendarLook;
			}
			set { this.calendarLook = value; }
		}

		/// <summary>Columns and rows of months shown.</summary>
		public Size MonthDimensions
		{
			get { return this.calendar.CalendarDimensions; }
			set { this.calendar.CalendarDimensions = value; }
		}

		/// <summary>True when a month can be selected.</summary>
		public bool AllowMonthSelection { get; set; }

		/// <summary>True when a week can be selected.</summary>
		public bool AllowWeekSelection { get; set; }

		/// <summary>True when alternate months use another appearance.</summary>
		public bool UseAlternateMonthAppearances { get; set; }

		/// <summary>How day tips show.</summary>
		public TipStyleDay TipStyle { get; set; }

		/// <summary>The first month shown.</summary>
		public Month FirstMonth
		{
			get { return new Month( this.calendar.SelectionStart ); }
			set
			{
				if ( value == null )
					return;
				BeforeMonthScrollEventArgs e = new BeforeMonthScrollEventArgs( value );
				if ( this.BeforeMonthScroll != null )
					this.BeforeMonthScroll( this, e );
				if ( e.Cancel )
					return;
				this.calendar.SetDate( value.FirstDay );
				this.RefreshDates();
			}
		}

		/// <summary>The months shown, first to last.</summary>
		public VisibleMonthsCollection VisibleMonths
		{
			get
			{
				SelectionRange range = this.calendar.GetDisplayRange( true );
				ArrayList months = new ArrayList();
				for ( DateTime month = new DateTime( range.Start.Year, range.Start.Month, 1 ); month <= range.End; month = month.AddMonths( 1 ) )
					months.Add( new VisibleMonth( new Month( month ) ) );
				return new VisibleMonthsCollection( (VisibleMonth[])months.ToArray( typeof( VisibleMonth ) ) );
			}
		}

		/// <summary>Occurs before the day tool tip shows.</summary>
		public event BeforeDisplayDayToolTipEventHandler BeforeDisplayDayToolTip;

		/// <summary>Occurs before the first month changes.</summary>
		public event BeforeMonthScrollEventHandler BeforeMonthScroll;

		/// <summary>Occurs after the month popup was shown.</summary>
		public event AfterDisplayMonthPopupEventHandler AfterDisplayMonthPopup;

		/// <summary>Occurs when other months become visible.</summary>
		public event EventHandler VisibleMonthsChanged;

		private void OnVisibleMonthsChanged()
		{
			if ( this.VisibleMonthsChanged != null )
				this.VisibleMonthsChanged( this, EventArgs.Empty );
		}

		/// <summary>Shows the dates that have a look or a holiday in bold.</summary>
		public void RefreshDates()
		{
			ArrayList dates = new ArrayList( this.CalendarLook.GetDatesWithLooks() );
			foreach ( Holiday holiday in this.CalendarInfo.Holidays )
			{
				for ( int i = 0; i < Math.Max( 1, holiday.NumberOfDays ); i++ )
					dates.Add( holiday.StartDate.AddDays( i ) );
			}
			this.calendar.BoldedDates = (DateTime[])dates.ToArray( typeof( DateTime ) );
		}

		/// <summary>The size that shows the columns and rows of months.</summary>
		public Size GetControlSize( int columns, int rows )
		{
			Size single = this.calendar.SingleMonthSize;
			return new Size( single.Width * columns, single.Height * rows );
		}

		/// <summary>The day under the point (control coordinates), or null.</summary>
		public Day GetDayFromPoint( int x, int y )
		{
			MonthCalendar.HitTestInfo hit = this.calendar.HitTest( x, y );
			if ( hit.HitArea != MonthCalendar.HitArea.Date )
				return null;
			return this.CalendarInfo.GetDay( hit.Time );
		}

		private void OnCalendarMouseMove( object sender, MouseEventArgs e )
		{
			if ( this.TipStyle == TipStyleDay.None )
				return;
			Day day = this.GetDayFromPoint( e.X, e.Y );
			if ( day == null || day.Date == this.toolTipDate )
				return;
			this.toolTipDate = day.Date;
			DayToolTipEventArgs args = new DayToolTipEventArgs( day );
			if ( this.BeforeDisplayDayToolTip != null )
				this.BeforeDisplayDayToolTip( this, args );
			this.toolTip.SetToolTip( this.calendar, args.ToolTip ?? string.Empty );
		}
	}
}
