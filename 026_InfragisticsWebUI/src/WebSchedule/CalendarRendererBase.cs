/*
 * Shared base for the renderers that write a month calendar as HTML. VisitObjects is the entry
 * point: it prepares per-render state and then calls the abstract RenderControl that each derived
 * renderer implements. Before rendering it builds the part styles (through InitStyles when the
 * calendar has no CSS strings yet) and works out the visible month's length and the column offset
 * of its first day. It also computes the grid indexes of today and of the selected date, optional
 * week numbers, localized day and month names, and the title text and pattern via DoTitlePattern.
 * All of this lives in internal fields that derived renderers read while writing markup, so
 * RenderControl must run only after those fields are filled.
 */
using System;
using System.ComponentModel.Design; 
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Text;
using Infragistics.WebUI.Shared;

namespace Infragistics.WebUI.WebSchedule
{
	// The sources for the entire WebDateChooser were refactored to support 
	// rendering without the old manual HTML generation and use the RenderControl
	// model instead. This class was created and each of the Web controls was altered
	// to support this new renderer.

	// JM 4-1-08 Change access to internal from public since it's an abstract class that shouldn't be localized
	internal abstract class CalendarRendererBase : Infragistics.WebUI.Shared.RendererBase
	{
		#region Constants

		// These constants are used to reference the array of CSS class names
		// in the related control base class.
		internal const int DayCss = 0;
		internal const int DayHeaderCss = 1;
		internal const int Dow = 2;
		internal const int ControlCss = 3;
		internal const int PrevNextCss = 4;
		internal const int FooterCss = 5;
		internal const int TitleCss = 6;
		internal const int DropDownCss = 7;
		internal const int TodayDayCss = 8;
		internal const int SelectedDayCss = 9;
		internal const int OtherDayCss = 10;
		internal const int WeekendDayCss = 11;
		internal const int CalendarCss = 12;
		internal const int WeekNumberCss = 13;

		internal const int PrevMonthID = 500;
		internal const int NextMonthID = 502;
		internal const int MonthDropID = 504;
		internal const int YearDropID = 506;
		internal const int FooterID = 508;
		internal const int TitleID = 510;
		internal const int CalendarID = 512;
		internal const int DowID = 514;
		/// <summary>
		/// Day count of the visible month; VisitObjects recomputes it on each visit, so the initial
		/// 30 holds only before the first visit.
		/// </summary>
		internal int numOfDays = 30;
		/// <summary>
		/// Grid index of today and of the selected date; -100 marks a date outside the visible
		/// grid, and VisitObjects resets both to it on each visit before recomputing.
		/// </summary>
		internal int toDay = -100;
		internal int selDay = -100;
		/// <summary>
		/// Full month names indexed by the culture's displayed month number minus one, and day
		/// names indexed Sunday = 0 to Saturday = 6, both filled by VisitObjects.
		/// </summary>
		internal string[] months = new string[12];
		internal string[] dows = new string[7];

		#endregion Constants

		#region Member Variables

		/// <summary>
		/// Calendar being rendered; every style, layout setting and culture used here is read from
		/// it, so it must be set before InitStyles or VisitObjects runs.
		/// </summary>
		internal WebCalendar calendar;
		internal Infragistics.WebUI.Shared.Style dayStyle;
		internal Infragistics.WebUI.Shared.Style dayHeaderStyle;
		internal Infragistics.WebUI.Shared.Style selectedDayStyle;
		internal Infragistics.WebUI.Shared.Style nextPrevStyle;
		internal Infragistics.WebUI.Shared.Style titleStyle;
		internal Infragistics.WebUI.Shared.Style footerStyle;
		internal Infragistics.WebUI.Shared.Style dropDownStyle;
		internal Infragistics.WebUI.Shared.Style weekNumberStyle;

		/// <summary>
		/// First day of the visible month; date0 is the first day shown in the grid, up to six days
		/// earlier when the month does not start on the configured first day of the week.
		/// </summary>
		internal DateTime date;
		internal DateTime date0;
		/// <summary>
		/// monthBefore is the last day of the previous month; monthAfter is normally the first day
		/// of the next month, but stays on the 28th for December 9999.
		/// </summary>
		internal DateTime monthBefore;
		internal DateTime monthAfter;
		/// <summary>
		/// dow is the configured first day of the week (0 = Sunday); firstDay is how many cells of
		/// the first row belong to the previous month, 0 to 6.
		/// </summary>
		internal int dow;
		internal int firstDay;
		internal static readonly Color SelectedBackColor = Color.Silver;
		internal static readonly Color SelectedForeColor = System.Drawing.Color.White;
		internal static readonly Color TitleBackColor = System.Drawing.Color.Silver;
		internal static readonly Color WeekNumberBackColor = System.Drawing.Color.FromArgb( 0xdc, 0xdc, 0xdc); // "Gainsboro"
		/// <summary>
		/// Abbreviated month names, allocated only when the next/previous links show short month
		/// names, otherwise null.
		/// </summary>
		internal string[] monthsShort;
		internal string title;
		internal string css;
		/// <summary>
		/// Title template built by DoTitlePattern, where % or %% marks the month and # marks the
		/// year; yearFirst is true when the year comes first.
		/// </summary>
		internal string titlePattern;
		internal bool yearFirst;
		/// <summary>
		/// Difference between the year in the culture's calendar and the Gregorian year for today,
		/// zero for the Gregorian calendar.
		/// </summary>
		internal int yearFix;
		/// <summary>
		/// Week numbers for the six grid rows, filled only when week numbers are enabled.
		/// </summary>
		internal int[] weekNumbers;
		internal bool weekNumbersOn;

		#endregion //Member Variables

		#region Abstract Method: RenderControl
		/// <summary>
		/// Renders the calendar part to the writer.
		/// </summary>
		/// <param name="o">Writer to use for rendering.</param>
		public abstract void RenderControl( HtmlTextWriter o );
		#endregion Abstract Method: RenderControl

		#region Method: Fix
		/// <summary>
		/// Replaces every '&gt;' with "&amp;gt" and every '&lt;' with "&amp;lt", leaving all other
		/// characters as they are; a null string throws.
		/// </summary>
		internal string Fix( string s )
		{
			// Properly encode the HTML to prevent potential dynamic script injection
			return s.Replace(">", "&gt").Replace("<", "&lt");
		}
		#endregion Method: Fix

		#region Method: InitStyles
		/// <summary>
		/// Initializes the styles.
		/// </summary>
		internal void InitStyles()
		{				
			// Styles are created only when missing, so a renderer that is initialized again merges
			// into the style objects it already has.
			if ( this.dayStyle == null )
			{
				this.dayStyle = new Infragistics.WebUI.Shared.Style( false );
			}
			if ( this.selectedDayStyle == null )
			{
				this.selectedDayStyle = new Infragistics.WebUI.Shared.Style( false );
			}
			if ( this.dayHeaderStyle == null )
			{
				this.dayHeaderStyle = new Infragistics.WebUI.Shared.Style( false );
			}
			if ( this.nextPrevStyle == null )
			{
				this.nextPrevStyle = new Infragistics.WebUI.Shared.Style( false );
			}
			if ( this.titleStyle == null )
			{
				this.titleStyle = new Infragistics.WebUI.Shared.Style( false );
			}
			if ( this.footerStyle == null )
			{
				this.footerStyle = new Infragistics.WebUI.Shared.Style( false );
			}
			if ( this.dropDownStyle == null )
			{
				this.dropDownStyle = new Infragistics.WebUI.Shared.Style( false );
			}
			if ( this.weekNumberStyle == null )
			{
				this.weekNumberStyle = new Infragistics.WebUI.Shared.Style( false );
			}

			// An empty control class is stored as null, so later checks such as the title color
			// default test css == null rather than a length.
			this.css = calendar.CssClass;
			if( this.css.Length == 0 )
				this.css = null;
	
			bool designMode = this.calendar.IsDesign;

			// initialize styles first
			FontInfo controlFont = calendar.ControlStyle.Font;

			// Each part style takes the layout's settings and then the control font; day cells
			// fall back to the control back color when neither sets one.
			this.dayStyle.Merge( calendar.Layout.DayStyle, designMode );
			this.dayStyle.Font.MergeWith(controlFont);
			if ( this.dayStyle.BackColor.IsEmpty )
				this.dayStyle.BackColor = calendar.ControlStyle.BackColor;

			this.dayHeaderStyle.Merge( calendar.Layout.DayHeaderStyle, designMode );
			this.dayHeaderStyle.Font.MergeWith(controlFont);								

			// When the calendar has an owner, day cells and headers with no class and no color get
			// a white background.
			if ( calendar.owner != null )
			{
				if ( this.dayStyle.BackColor.IsEmpty && this.dayStyle.CssClass.Length == 0 )
					this.dayStyle.BackColor = Color.White;
				if ( this.dayHeaderStyle.BackColor.IsEmpty && this.dayHeaderStyle.CssClass.Length == 0 )
					this.dayHeaderStyle.BackColor = Color.White;
			}

			this.titleStyle.Merge( calendar.Layout.TitleStyle, designMode );
			this.titleStyle.Font.MergeWith(controlFont);

			// The silver title default applies only when the title style and the control both lack
			// a CSS class and no title back color is set.
			if ( calendar.Layout.TitleStyle.BackColor.IsEmpty && calendar.Layout.TitleStyle.CssClass.Length == 0 && this.css == null )
				this.titleStyle.BackColor = CalendarRendererBase.TitleBackColor;

			Color fore = calendar.ControlStyle.ForeColor;

			// The control fore color fills in only for parts that set neither a fore color nor a
			// CSS class.
			if ( !fore.IsEmpty )
			{
				if ( this.dayStyle.ForeColor.IsEmpty && this.dayStyle.CssClass.Length == 0 )
					this.dayStyle.ForeColor = fore;

				if ( this.dayHeaderStyle.ForeColor.IsEmpty && this.dayHeaderStyle.CssClass.Length == 0 )
					this.dayHeaderStyle.ForeColor = fore;
							
				if ( this.titleStyle.ForeColor.IsEmpty && this.titleStyle.CssClass.Length == 0)
					this.titleStyle.ForeColor = fore;
			}

			// Footer, drop-down and next/previous styles copy their missing colors from
			// titleStyle, so these blocks must stay after the title style is complete; a part with
			// its own CSS class keeps its colors unset.
			this.footerStyle.Merge( calendar.Layout.FooterStyle, designMode );
			this.footerStyle.Font.MergeWith(controlFont);
			if ( this.footerStyle.CssClass.Length == 0 )
			{
				if ( calendar.Layout.FooterStyle.BackColor.IsEmpty )
				{
					this.footerStyle.BackColor = this.titleStyle.BackColor;
					// With an owner and no title back color, the footer falls back to the control
					// back color.
					if ( calendar.owner != null )
						if ( this.footerStyle.BackColor.IsEmpty )
							this.footerStyle.BackColor = calendar.ControlStyle.BackColor;

				}
				if ( calendar.Layout.FooterStyle.ForeColor.IsEmpty )
					this.footerStyle.ForeColor = this.titleStyle.ForeColor;
			}

			this.dropDownStyle.Merge( calendar.Layout.DropDownStyle, designMode );
			this.dropDownStyle.Font.MergeWith(controlFont);
			if ( this.dropDownStyle.CssClass.Length == 0 )
			{
				if ( calendar.Layout.DropDownStyle.BackColor.IsEmpty )
					this.dropDownStyle.BackColor = this.titleStyle.BackColor;
				if ( calendar.Layout.DropDownStyle.ForeColor.IsEmpty )
					this.dropDownStyle.ForeColor = this.titleStyle.ForeColor;
			}

			this.nextPrevStyle.Merge( calendar.Layout.NextPrevStyle, designMode );
			this.nextPrevStyle.Font.MergeWith(controlFont);
			if ( this.nextPrevStyle.CssClass.Length == 0 )
			{
				if ( calendar.Layout.NextPrevStyle.BackColor.IsEmpty )
					this.nextPrevStyle.BackColor = this.titleStyle.BackColor;
				if ( calendar.Layout.NextPrevStyle.ForeColor.IsEmpty )
					this.nextPrevStyle.ForeColor = this.titleStyle.ForeColor;
			}

			// Selected day defaults to white text on silver and, unlike most parts, does not take
			// the control font.
			this.selectedDayStyle.Merge( calendar.Layout.SelectedDayStyle, designMode );
			if ( this.selectedDayStyle.CssClass.Length == 0 )
			{
				if ( calendar.Layout.SelectedDayStyle.BackColor.IsEmpty )
					this.selectedDayStyle.BackColor = CalendarRendererBase.SelectedBackColor;
				if ( calendar.Layout.SelectedDayStyle.ForeColor.IsEmpty )
					this.selectedDayStyle.ForeColor = CalendarRendererBase.SelectedForeColor;
			}

			// 10/3/06 mrs - added support for WeekNumbers
			this.weekNumberStyle.Merge( calendar.Layout.WeekNumberStyle, designMode );
			// Week numbers get the gainsboro default background only when no class or back color
			// is configured.
			if ( this.weekNumberStyle.CssClass.Length == 0 )
			{
				if ( calendar.Layout.WeekNumberStyle.BackColor.IsEmpty )
					this.weekNumberStyle.BackColor = CalendarRendererBase.WeekNumberBackColor;
			
			}
		}
		#endregion Method: InitStyles

		#region Virtual Method: AppendStyles
		/// <summary>
		/// This virtual method will be invoked when outputting the various style information objects
		/// within the <HEAD> tag of a rendered DTHTML page. Derived classes can override to add additional custom styles.
		/// </summary>
		/// <param name="str">StringBuilder into which style info can be appended.</param>
		public virtual void AppendStyles( StringBuilder str )
		{
		}
		#endregion //AppendStyles

		#region Method: VisitObjects
		/// <summary>
		/// When called, gives the renderer the opportunity to initialize any styles.
		/// </summary>
		/// <param name="o">Writer to use for rendering.</param>
		public override void VisitObjects( HtmlTextWriter o )
		{
			// Each renderer will, when initially visited, 
			// initialize the style settings.
			if (this.calendar.cssStrings == null)
				this.InitStyles();

            // Normalizes the visible month to its first day so all grid offsets below count from
            // day 1.
            date = calendar.Layout.GetVisibleMonth(false);
			date = new DateTime(date.Year, date.Month, 1);
			monthBefore = date.AddDays(-1);
			// Counts days by stepping from the 28th until the month changes: for April, monthAfter
			// walks 29, 30, May 1 and numOfDays ends at 30.
			numOfDays = 27;
			monthAfter = new DateTime(date.Year, date.Month, 28);

			// DateTime Max Value and WebDateChooser
			bool isMax = false;
			// December 9999 is fixed at 31 days and skips the loop, since stepping past its last
			// day would exceed DateTime.MaxValue.
			if (date.Year == 9999 && date.Month == 12) 
			{
				isMax = true;
				this.numOfDays = 31;
			}

			while ( !isMax && monthAfter.Month == date.Month )
			{
				monthAfter = monthAfter.AddDays(1);
				this.numOfDays++;
				if ( this.numOfDays > 31 )
					break;
			}
  
			dow = (int)calendar.Layout.FirstDayOfWeek;

			// A first-day value outside 0 to 6 falls back to the culture's first day of the week.
			if ( dow < 0 || dow > 6 )
				dow = (int)calendar.Culture.DateTimeFormat.FirstDayOfWeek;

			// 10/3/06 mrs - BRetaboston(4,5)
			this.weekNumbersOn = this.calendar.Layout.EnableWeekNumbers;
			if (this.weekNumbersOn)
			{
				CalendarWeekRule rule = this.calendar.Layout.WeekRule;

				this.weekNumbers = new int[6];

				// Row 0 holds the week of the month's first day; in January a value above 20 means
				// that day belongs to the previous year's last week, so row 1 is computed from six
				// days later instead of adding one.
				this.weekNumbers[0] = this.calendar.Culture.Calendar.GetWeekOfYear( this.date, rule, (System.DayOfWeek)dow );

				if (this.date.Month == 1 && this.weekNumbers[0] > 20)
					this.weekNumbers[1] = this.calendar.Culture.Calendar.GetWeekOfYear( date.AddDays( 6 ), rule, (System.DayOfWeek)dow );
				else
					this.weekNumbers[1] = this.weekNumbers[0] + 1;

				// DateTime Max Value and WebDateChooser 
				if (date.Year < 9999 && date.Month == 12 ) 
				{
					// In December (except year 9999) the last row is computed from 35 days later,
					// because it may wrap into week 1 of the next year; otherwise rows count up
					// from row 1.
					weekNumbers[5] = this.calendar.Culture.Calendar.GetWeekOfYear( date.AddDays( 7*5 ), rule, (System.DayOfWeek)dow );
				}
				else 
				{
					this.weekNumbers[5] = this.weekNumbers[1] + 4;
				}
            
				// If the last row wrapped to week 1, row 4 would become 0, so it is counted up
				// from row 1 instead.
				this.weekNumbers[4] = this.weekNumbers[5] - 1;
				if ( this.weekNumbers[4] < 1 )
					this.weekNumbers[4] = this.weekNumbers[1] + 3;

				this.weekNumbers[2] = this.weekNumbers[1] + 1;
				this.weekNumbers[3] = this.weekNumbers[1] + 2;
			}

			// Offset of the month's first day from the week start: a month starting on Wednesday
			// (3) with Monday (1) first gives 2, and a Sunday start with Monday first gives -1 + 7
			// = 6.
			this.firstDay = (int)this.date.DayOfWeek - dow; 

			if ( this.firstDay < 0 )
				this.firstDay += 7;
            
			this.date0 = date.AddDays( -firstDay );

			DateTime today = DateTime.Today;
			// Today's index is its day minus one inside the month; a date in the leading cells
			// gets a negative index, date0 mapping to -firstDay (for example -3 with three leading
			// cells), and next-month dates continue after numOfDays, so the 2nd after a 30-day
			// month gives 31.
			this.toDay = this.selDay = -100;
			if (today.Year == this.date.Year && today.Month == this.date.Month)
				this.toDay = today.Day - 1;
            
			if (this.toDay < 0 && today >= this.date0) 
			{
				if (today < monthBefore) this.toDay = (today.Day - date0.Day) - firstDay;
				else if (today.Year == monthAfter.Year && today.Month == monthAfter.Month)
					this.toDay = numOfDays + today.Day - 1;
			}

			this.yearFix = 0;
			this.yearFix = calendar.Culture.Calendar.GetYear( today ) - today.Year;

			DateTime selectedDate = calendar.Layout.SelectedDate;            

			if (selectedDate.Year == date.Year && selectedDate.Month == date.Month)
				this.selDay = selectedDate.Day - 1;

			// Same mapping for the selected date, except the comparison with monthBefore includes
			// the previous month's last day, which gets -1.
			if (this.selDay < 0 && selectedDate >= date0)
			{
				if (selectedDate <= monthBefore)
					this.selDay = selectedDate.Day - date0.Day - firstDay;
				else if (selectedDate.Year == monthAfter.Year && selectedDate.Month == monthAfter.Month)
					this.selDay = numOfDays + selectedDate.Day - 1;
			}

			int i;
			if(this.dows == null)
				this.dows = new String[7];

			// Full names (dddd) are the default; Short uses the abbreviated form, while the one-
			// and two-letter formats keep full names here and are cut after the month names are
			// built.
			String dayNameFormat = "dddd";
			int cutLen = 0;
			switch (this.calendar.Layout.DayNameFormat)
			{
				case DayNameFormat.Short: 
				{ 
					dayNameFormat = "ddd";
					break;
				}
				case DayNameFormat.FirstLetter:
				{
					cutLen = 1;
					break;
				}
				case DayNameFormat.FirstTwoLetters:
				{
					cutLen = 2;
					break;
				}
			}

			// restore real day-of-weeks
			today = DateTime.Today;
			while (today.DayOfWeek != DayOfWeek.Sunday) today = today.AddDays(1);

			// Starting from a Sunday, the loop fills index 0 with Sunday through index 6 with
			// Saturday, matching DayOfWeek numbering regardless of the configured first day.
			for (i = 0; i < 7; i++) 
			{
				this.dows[i] = today.ToString(dayNameFormat, calendar.Culture);
				today = today.AddDays(1);
			}

			this.monthsShort = ( calendar.Layout.NextPrevFormat == NextPrevFormat.ShortMonth ) ? 
				new String[12] : null;

			int monthShift = 0;

			// Formats a January date as a two-digit month to learn which number the culture
			// displays for January; up to two leading digits are read, and anything outside 1 to
			// 12 counts as 1.
			selectedDate = new DateTime( 2003, 1, 12 );
			String monthNumber = selectedDate.ToString( "MM", calendar.Culture );
			char[] chars;

			if ( monthNumber != null && ( chars = monthNumber.ToCharArray() ).Length > 0 && chars[0] >= '0' && chars[0] <= '9' )
			{
				monthShift = chars[0] - '0';
				if ( chars.Length > 1 && chars[1] >= '0' && chars[1] <= '9' )
					monthShift = 10 * monthShift + ( chars[1] - '0' );

				if ( monthShift > 12 || monthShift < 1 )
					monthShift = 1;

				// monthShift becomes the zero-based displayed number of January, and stays 0 when
				// the text starts with a non-digit.
				monthShift--;

			}					

			// Month names are stored rotated by that shift: if January displays as 05, its name
			// goes to index 4 and December's to index 3.
			for ( i = 0; i < 12; i++ )
			{
				selectedDate = new DateTime( 2003, i + 1, 12 );
				months[ ( monthShift + i ) % 12] = selectedDate.ToString( "MMMM", calendar.Culture );
				if ( monthsShort != null )
					monthsShort[ ( monthShift + i ) % 12] = selectedDate.ToString( "MMM", calendar.Culture );
			}

			if ( cutLen > 0 )
			{
				for ( i = 0; i < 7; i++ )
					dows[i] = dows[i].Substring( 0, cutLen );  
			}

			// When only weekdays show names, the Sunday and Saturday headers become non-breaking
			// spaces.
			if ( this.calendar.Layout.VisibleDayNames == VisibleDays.WeekDays )
			{
				dows[0] = dows[6] = "&nbsp;";
			}
			
			// Title state must be ready before RenderControl, which runs last with all fields
			// filled.
			DoTitlePattern();

			this.RenderControl( o );
		}
		#endregion Method: VisitObjects

		#region Method: DoTitlePattern
		/// <summary>
		/// Builds the title text from the culture's year-month pattern, plus a template in which
		/// the first month run becomes % (single letter) or %% (longer run), the first year run
		/// becomes #, and day and time letters drop out; with TitleFormat.Month the title is just
		/// the month name and the template stays %%.
		/// </summary>
		internal void DoTitlePattern()
		{
			this.title = months[date.Month -1] ;
			titlePattern = "%%";
			
			if ( this.calendar.Layout.TitleFormat == TitleFormat.Month )
				return;

			String format = this.calendar.Culture.DateTimeFormat.YearMonthPattern;

			// Patterns lacking a month or a year letter are replaced by MMMM yyyy.
			if ( format.IndexOf ('M') < 0 || format.IndexOf ('y') < 0 )
				format = "MMMM yyyy";

			int len;
			char ch;
			// Widens any month field to the full name: MMM gains an M; MM loses one and then, like
			// a lone M beside a separator at either end of the pattern, gains MMM, so MM/yyyy
			// becomes MMMM/yyyy.
			int index = format.IndexOf ( "MMMM" );
			if ( index < 0 )
			{
				if ( ( index = format.IndexOf ( "MMM" ) ) >= 0 )
					format = format.Insert ( index, "M" );
				else
				{
					if ( ( index = format.IndexOf ( "MM" ) ) >= 0 )
						format = format.Remove ( index, 1 );

					if ( ( len = format.Length ) > 1 )
					{
						
						if ( format.StartsWith( "M" ) )
						{
							ch = format[1];
							if (ch == '-' || ch == '/' || ch == '.' || ch == ',')
								format = format.Insert(0, "MMM");
						}
						else if ( format.EndsWith ( "M" ) )
						{
							ch = format[ len - 2];
							if (ch == '-' || ch == '/' || ch == '.' || ch == ',')
								format = format.Insert(len - 1, "MMM");
						}
					}
				}
			}
			// Year fields are widened to four letters the same way: yyy, yy or y become yyyy.
			index = format.IndexOf ( "yyyy" );
			if ( index < 0 )
			{
				if ( ( index = format.IndexOf ( "yyy" ) ) >= 0 )
					format = format.Insert ( index, "y" );
			else if ( ( index = format.IndexOf ( "yy" ) ) >= 0 )
					format = format.Insert ( index, "yy" );
				else if ( ( index = format.IndexOf ( "y" ) ) >= 0 )
					format = format.Insert ( index, "yyy" );
			}

			// title is the visible month formatted with the widened pattern.
			this.title = date.ToString ( format, calendar.Culture );
			StringBuilder builder = new StringBuilder();
			bool inside = false;
			bool month = false;
			bool year = false;

			int pos;

			len = format.Length ;

			for ( pos = 0; pos < len; pos++ )
			{
				ch = format [ pos ];
				// A single quote toggles literal text, which is copied as is apart from # and %,
				// which are always dropped.
				if ( ch == '\'' ) { inside = !inside; continue; }
				if ( !inside )
				{
					// Outside quotes, / becomes the culture's date separator.
					if ( ch == '/' ) { builder.Append ( calendar.Culture.DateTimeFormat.DateSeparator ); continue; }
					if ( ch == 'd' || ch == 'D' || ch == 't' || 
						ch == 'z' || ch == 'g' || ch == 'h' || ch == 'H' || ch == 'm' || ch == 't' || ch == ':' || ch == 'f' || ch == 's' ) { continue; }
					// A % skips itself and the character after it; a backslash is replaced by the
					// next character, which then goes through the rules below, and a trailing
					// backslash ends the scan.
					if ( ch == '%' ) { pos++; continue; }
					if ( ch == '\\' )
					{
						if ( ++pos >= len ) break;
						ch = format[pos];
					}
				}

				// Outside quotes, commas become semicolons and double quotes become single quotes.
				if ( ch == '#' || ch == '%' ) continue;					
				if ( inside ) builder.Append ( ch );
				else if ( ch == ',' )
					builder.Append ( ';' );
				else if ( ch == '"' )
					builder.Append ( '\'' );				
				else if ( ch == 'M' || ch == 'y' )
				{
					// Only the first month run and the first year run produce placeholders: MMMM
					// yyyy yields %% #, and yyyy. MMMM yields #. %% with yearFirst set.
					if ( ch == 'M' )
					{
						if ( !month )
						{
							month = true;
							if ( year ) this.yearFirst = true;
							builder.Append ( '%' );
							if ( pos + 1 < len && format [pos+1] == ch )
								builder.Append ( '%' );
						}
					}
					else
					{
						if ( !year )
						{
							year = true;
							builder.Append ( '#' );
						}
					}
				}
				else builder.Append ( ch );
			}

			// Culture names beginning with ar, he or syr also set yearFirst; this method only ever
			// sets the flag to true.
			if ( !this.yearFirst )
			{
				String locale = calendar.Culture.Name;
				if ( locale.StartsWith ( "ar" ) || locale.StartsWith ( "he" ) || locale.StartsWith ( "syr" ) )
					this.yearFirst = true;
			}

			this.titlePattern = builder.ToString();
		}
		#endregion Method: DoTitlePattern

		#region ImagePath

		/// <summary>
		/// Resolves an image name through the calendar's shared image path helper.
		/// </summary>
		internal String ImagePath ( String img )
		{
			return WebCalendar.ImagePath ( img, this.calendar );
		}
		#endregion // ImagePath

		#region Method: AppendInitScript
		/// <summary>
		/// Allows the control to insert control specific initialization
		/// script into the main init script content.
		/// </summary>
		/// <param name="str">StringBuilder in which to append script.</param>
		public virtual void AppendInitScript( StringBuilder str )
		{
		}
		#endregion // AppendInitScript
	}
}
