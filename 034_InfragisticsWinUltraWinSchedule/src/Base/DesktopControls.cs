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
		private UltraCalendarLook owner;
		private Appearance appearance;

		internal DayLook( DateTime date, UltraCalendarLook owner )
		{
			this.date = date.Date;
			this.owner = owner;
		}

		/// <summary>The date.</summary>
		public DateTime Date { get { return this.date; } }

		/// <summary>True when an appearance is set.</summary>
		public bool HasAppearance { get { return this.Appearance != null; } }

		/// <summary>The date's appearance, or null.</summary>
		public Appearance Appearance
		{
			get { return this.appearance; }
			set { this.appearance = value; this.owner.OnChanged(); }
		}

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

		/// <summary>Occurs when a holiday is added or removed.</summary>
		internal event EventHandler Changed;

		private void OnChanged()
		{
			if ( this.Changed != null )
				this.Changed( this, EventArgs.Empty );
		}

		/// <summary>The number of holidays.</summary>
		public int Count { get { return this.list.Count; } }

		/// <summary>The holiday at the index.</summary>
		public Holiday this[ int index ] { get { return (Holiday)this.list[ index ]; } }

		/// <summary>Adds a holiday of the number of days from the start date.</summary>
		public Holiday Add( DateTime startDate, int numberOfDays, string name )
		{
			Holiday holiday = new Holiday( startDate, numberOfDays, name );
			this.list.Add( holiday );
			this.OnChanged();
			return holiday;
		}

		/// <summary>Removes the holiday.</summary>
		public void Remove( Holiday holiday ) { this.list.Remove( holiday ); this.OnChanged(); }

		/// <summary>Removes every holiday.</summary>
		public void Clear() { this.list.Clear(); this.OnChanged(); }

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
				look = new DayLook( date, this );
				this.dayLooks[ date.Date ] = look;
			}
			return look;
		}

		/// <summary>Removes the looks of the kind.</summary>
		public void ResetDateLooks( LookObjects lookObjects )
		{
			if ( lookObjects == LookObjects.DayLook )
				this.dayLooks.Clear();
			this.OnChanged();
		}

		/// <summary>Occurs when a date's look changes.</summary>
		internal event EventHandler Changed;

		internal void OnChanged()
		{
			if ( this.Changed != null )
				this.Changed( this, EventArgs.Empty );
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
	/// Several months side by side, drawn day by day: a date with a look shows its appearance (back colours and
	/// gradient, fore colour, bold), a date with a holiday and no look of its own is bold. The arrows in the top
	/// corners scroll a month; a day's tool tip comes from BeforeDisplayDayToolTip. It redraws when its holidays or
	/// date looks change.
	/// </summary>
	public partial class UltraMonthViewMulti : Control, ISupportInitialize
	{
		void ISupportInitialize.BeginInit() { }

		void ISupportInitialize.EndInit() { }

		private UltraCalendarInfo calendarInfo;
		private UltraCalendarLook calendarLook;
		private Size monthDimensions = new Size( 1, 1 );
		private DateTime firstMonth = new DateTime( DateTime.Today.Year, DateTime.Today.Month, 1 );
		private System.Windows.Forms.ToolTip toolTip = new System.Windows.Forms.ToolTip();
		private DateTime toolTipDate;

		/// <summary>Creates the control.</summary>
		public UltraMonthViewMulti()
		{
			this.SetStyle( ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint, true );
			this.BackColor = SystemColors.Window;
		}

		/// <summary>The calendar data (appointments and holidays).</summary>
		public UltraCalendarInfo CalendarInfo
		{
			get
			{
				if ( this.calendarInfo == null )
					this.CalendarInfo = new UltraCalendarInfo();
				return this.calendarInfo;
			}
			set
			{
				this.calendarInfo = value;
				value.Holidays.Changed += delegate { this.Invalidate(); };
				this.Invalidate();
			}
		}

		/// <summary>The looks of the dates.</summary>
		public UltraCalendarLook CalendarLook
		{
			get
			{
				if ( this.calendarLook == null )
					this.CalendarLook = new UltraCalendarLook();
				return this.calendarLook;
			}
			set
			{
				this.calendarLook = value;
				value.Changed += delegate { this.Invalidate(); };
				this.Invalidate();
			}
		}

		/// <summary>Columns and rows of months shown.</summary>
		public Size MonthDimensions
		{
			get { return this.monthDimensions; }
			set
			{
				this.monthDimensions = new Size( Math.Max( 1, value.Width ), Math.Max( 1, value.Height ) );
				this.Size = this.GetControlSize( this.monthDimensions.Width, this.monthDimensions.Height );
				this.Invalidate();
			}
		}

		/// <summary>True when a month can be selected.</summary>
		public bool AllowMonthSelection { get; set; }

		/// <summary>True when a week can be selected.</summary>
		public bool AllowWeekSelection { get; set; }

		/// <summary>True when alternate months use another appearance.</summary>
		public bool UseAlternateMonthAppearances { get; set; }

		/// <summary>How day tips show.</summary>
		public TipStyleDay TipStyle { get; set; }

		/// <summary>The first month shown; BeforeMonthScroll may cancel the change, VisibleMonthsChanged follows it.</summary>
		public Month FirstMonth
		{
			get { return new Month( this.firstMonth ); }
			set
			{
				if ( value == null )
					return;
				BeforeMonthScrollEventArgs e = new BeforeMonthScrollEventArgs( value );
				if ( this.BeforeMonthScroll != null )
					this.BeforeMonthScroll( this, e );
				if ( e.Cancel || value.FirstDay == this.firstMonth )
					return;
				this.firstMonth = value.FirstDay;
				this.Invalidate();
				this.OnVisibleMonthsChanged();
			}
		}

		/// <summary>The months shown, first to last.</summary>
		public VisibleMonthsCollection VisibleMonths
		{
			get
			{
				VisibleMonth[] months = new VisibleMonth[ this.monthDimensions.Width * this.monthDimensions.Height ];
				for ( int i = 0; i < months.Length; i++ )
					months[ i ] = new VisibleMonth( new Month( this.firstMonth.AddMonths( i ) ) );
				return new VisibleMonthsCollection( months );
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

		private int HeaderHeight { get { return this.Font.Height + 4; } }

		/// <summary>The size of one month: a title, the day names and six weeks of days, from the font.</summary>
		private Size MonthSize
		{
			get { return new Size( 7 * ( this.Font.Height + 6 ) + 4, 2 * this.HeaderHeight + 6 * ( this.Font.Height + 2 ) + 4 ); }
		}

		/// <summary>The size that shows the columns and rows of months.</summary>
		public Size GetControlSize( int columns, int rows )
		{
			Size month = this.MonthSize;
			return new Size( month.Width * columns, month.Height * rows );
		}

		/// <summary>The view is as large as its months.</summary>
		protected override void SetBoundsCore( int x, int y, int width, int height, BoundsSpecified specified )
		{
			Size size = this.GetControlSize( this.monthDimensions.Width, this.monthDimensions.Height );
			base.SetBoundsCore( x, y, size.Width, size.Height, specified );
		}

		protected override void OnFontChanged( EventArgs e )
		{
			base.OnFontChanged( e );
			this.Size = this.GetControlSize( this.monthDimensions.Width, this.monthDimensions.Height );
		}

		/// <summary>The first date of the six weeks shown for the month (the start of its first week).</summary>
		private static DateTime GridStart( DateTime month )
		{
			int offset = ( 7 + (int)month.DayOfWeek - (int)System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek ) % 7;
			return month.AddDays( -offset );
		}

		/// <summary>The day under the point (control coordinates), or null.</summary>
		public Day GetDayFromPoint( int x, int y )
		{
			Size size = this.MonthSize;
			if ( x < 0 || y < 0 )
				return null;
			int column = x / size.Width, row = y / size.Height;
			if ( column >= this.monthDimensions.Width || row >= this.monthDimensions.Height )
				return null;
			int inX = x % size.Width - 2, inY = y % size.Height - 2 * this.HeaderHeight - 2;
			if ( inX < 0 || inY < 0 || inX >= 7 * ( this.Font.Height + 6 ) || inY >= 6 * ( this.Font.Height + 2 ) )
				return null;
			DateTime month = this.firstMonth.AddMonths( row * this.monthDimensions.Width + column );
			DateTime date = GridStart( month ).AddDays( inY / ( this.Font.Height + 2 ) * 7 + inX / ( this.Font.Height + 6 ) );
			return date.Month == month.Month ? this.CalendarInfo.GetDay( date ) : null;
		}

		protected override void OnPaint( PaintEventArgs e )
		{
			base.OnPaint( e );
			Size size = this.MonthSize;
			for ( int row = 0; row < this.monthDimensions.Height; row++ )
			{
				for ( int column = 0; column < this.monthDimensions.Width; column++ )
				{
					Rectangle area = new Rectangle( column * size.Width, row * size.Height, size.Width, size.Height );
					this.PaintMonth( e.Graphics, area, this.firstMonth.AddMonths( row * this.monthDimensions.Width + column ), row == 0 && column == 0, row == 0 && column == this.monthDimensions.Width - 1 );
				}
			}
		}

		private void PaintMonth( Graphics g, Rectangle area, DateTime month, bool backArrow, bool forwardArrow )
		{
			System.Globalization.DateTimeFormatInfo format = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;
			int header = this.HeaderHeight;
			using ( StringFormat centre = new StringFormat() )
			using ( Font bold = new Font( this.Font, FontStyle.Bold ) )
			using ( SolidBrush text = new SolidBrush( this.ForeColor ) )
			{
				centre.Alignment = StringAlignment.Center;
				centre.LineAlignment = StringAlignment.Center;
				centre.FormatFlags = StringFormatFlags.NoWrap;
				area.Inflate( -2, -2 );
				Rectangle title = new Rectangle( area.Left, area.Top, area.Width, header - 1 );
				g.FillRectangle( SystemBrushes.Control, title );
				g.DrawString( month.ToString( "MMMM yyyy", format ), bold, text, title, centre );
				if ( backArrow )
					g.DrawString( "\u25C4", this.Font, text, new Rectangle( title.Left, title.Top, header, title.Height ), centre );
				if ( forwardArrow )
					g.DrawString( "\u25BA", this.Font, text, new Rectangle( title.Right - header, title.Top, header, title.Height ), centre );
				int dayWidth = this.Font.Height + 6, weekHeight = this.Font.Height + 2;
				DateTime start = GridStart( month );
				for ( int i = 0; i < 7; i++ )
				{
					Rectangle cell = new Rectangle( area.Left + i * dayWidth, area.Top + header, dayWidth, header );
					g.DrawString( format.GetShortestDayName( start.AddDays( i ).DayOfWeek ), this.Font, SystemBrushes.GrayText, cell, centre );
				}
				for ( int i = 0; i < 42; i++ )
				{
					DateTime date = start.AddDays( i );
					if ( date.Month != month.Month )
						continue;
					Rectangle cell = new Rectangle( area.Left + ( i % 7 ) * dayWidth, area.Top + 2 * header + ( i / 7 ) * weekHeight, dayWidth, weekHeight );
					this.PaintDay( g, cell, date, centre, bold );
				}
			}
		}

		/// <summary>Draws the day with its look's appearance; a day with a holiday and no bold setting of its own is bold.</summary>
		private void PaintDay( Graphics g, Rectangle cell, DateTime date, StringFormat centre, Font bold )
		{
			DayLook look = this.CalendarLook.GetDayLook( date, false );
			Appearance appearance = look == null ? null : look.Appearance;
			bool isBold = this.CalendarInfo.Holidays.On( date ).Count > 0;
			Color fore = this.ForeColor;
			if ( appearance != null )
			{
				Rectangle back = Rectangle.Inflate( cell, -1, -1 );
				if ( !appearance.FillGradientBack( g, back ) && !appearance.BackColor.IsEmpty )
				{
					using ( SolidBrush brush = new SolidBrush( appearance.BackColor ) )
						g.FillRectangle( brush, back );
				}
				if ( !appearance.ForeColor.IsEmpty )
					fore = appearance.ForeColor;
				if ( appearance.FontData.Bold != DefaultableBoolean.Default )
					isBold = appearance.FontData.Bold == DefaultableBoolean.True;
			}
			using ( SolidBrush brush = new SolidBrush( fore ) )
				g.DrawString( date.Day.ToString(), isBold ? bold : this.Font, brush, cell, centre );
		}

		/// <summary>A click on a top corner arrow scrolls a month back or on.</summary>
		protected override void OnMouseDown( MouseEventArgs e )
		{
			int header = this.HeaderHeight;
			if ( e.Button == MouseButtons.Left && e.Y < header && e.X < header )
				this.FirstMonth = new Month( this.firstMonth.AddMonths( -1 ) );
			else if ( e.Button == MouseButtons.Left && e.Y < header && e.X >= this.MonthSize.Width * this.monthDimensions.Width - header )
				this.FirstMonth = new Month( this.firstMonth.AddMonths( 1 ) );
			base.OnMouseDown( e );
		}

		protected override void OnMouseMove( MouseEventArgs e )
		{
			base.OnMouseMove( e );
			if ( this.TipStyle == TipStyleDay.None )
				return;
			Day day = this.GetDayFromPoint( e.X, e.Y );
			if ( day == null || day.Date == this.toolTipDate )
				return;
			this.toolTipDate = day.Date;
			DayToolTipEventArgs args = new DayToolTipEventArgs( day );
			if ( this.BeforeDisplayDayToolTip != null )
				this.BeforeDisplayDayToolTip( this, args );
			this.toolTip.SetToolTip( this, args.ToolTip ?? string.Empty );
		}
	}
}
