using System;
using System.ComponentModel;
using System.Text;
using System.Globalization;
using System.Security.Permissions;
using System.Drawing;
using System.Drawing.Design;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Design;

namespace Infragistics.WebUI.WebSchedule
{
    /// <summary>
    ///<p class="body">Specifies the layout for the calendar.</p> 
	///		<p class="body">Calendar layout contains properties like content to be shown, like SelectedDate, MaxDate, MinDate styles of different entities and so on.</p>       
	/// </summary>
    public class CalendarLayout : IStateManager
	{
		private Infragistics.WebUI.Shared.Style dayStyle = null;
		private Infragistics.WebUI.Shared.Style dayHeaderStyle = null;
		private Infragistics.WebUI.Shared.Style weekendDayStyle = null;
		private Infragistics.WebUI.Shared.Style todayDayStyle = null;
		private Infragistics.WebUI.Shared.Style selectedDayStyle = null;
		private Infragistics.WebUI.Shared.Style otherMonthDayStyle = null;
		private Infragistics.WebUI.Shared.Style nextPrevStyle = null;
		private Infragistics.WebUI.Shared.Style dropDownStyle = null;
		private Infragistics.WebUI.Shared.Style titleStyle = null;
		private Infragistics.WebUI.Shared.Style footerStyle = null;
		private Infragistics.WebUI.Shared.Style calendarStyle = null;
		private Infragistics.WebUI.Shared.Style weekNumberStyle = null;
		private const string NextMonthTextDef = ">";
		private const string PrevMonthTextDef = "<";
		private const string FooterFormatDef = "Today: {0:d}";
		private const int DropDownYearsNumberDef = 20;
		private const int CellSpacingDef = 0;
		private const int CellPaddingDef = 2;
		/// <summary>
		/// The ID constants are the keys under which each property is kept in the view state bag.
		/// Changing one makes state saved under the old key unreadable on the next request.
		/// Reset(false) also removes keys by their letter, so reassigning letters changes what
		/// ResetAppearance clears.
		/// </summary>
		private const string CellPaddingID = "A";
		private const string CellSpacingID = "B";
		private const string DayNameFormatID = "C";
		private const string NextPrevFormatID = "D";
		private const string NextMonthImageUrlID = "E";
		private const string PrevMonthImageUrlID = "F";
		private const string ShowMonthDropDownID = "G";
		private const string ShowYearDropDownID = "H";
		private const string GridLineColorID = "I";
		private const string ShowGridLinesID = "J";
		private const string ShowFooterID = "K";
		private const string ShowNextPrevMonthID = "L";
		private const string ShowTitleID = "M";
		private const string NextMonthTextID = "P";
		private const string PrevMonthTextID = "Q";
		private const string TitleFormatID = "R";
		private const string FooterFormatID = "S";
		private const string FirstDayOfWeekID = "T";
		private const string SelectedDateID = "U";
		private const string VisibleDayNamesID = "V";
		private const string MaxDateID = "W";
		private const string MinDateID = "X";
		private const string VisibleMonthID = "Y";
		private const string ReadOnlyID = "Z";
		private const string AllowNullID = "A1";
		private const string DropDownYearsID = "B1";
		private const string ChangeMonthToDateClickedID = "C1";
		private const string MonthSelectorWidthID = "D1";
		private const string YearSelectorWidthID = "E1";
		private const string CultureID = "F1";
		private const string PrevMonthAlternateTextID = "G1";
		private const string NextMonthAlternateTextID = "M1";
		private const string WeekendStylePriorityID = "N1";
		private const string HideOtherMonthDaysID = "O1";
		private const string EnableWeekNumbersID = "P1";
		private const string WeekRuleID = "R1";
		private const string FilePathEditorTypeName = "Infragistics.WebUI.Design.FilePathUIEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
		private const string StyleEditorTypeName = "Infragistics.WebUI.Design.StyleEditor, Pelvalio.WebUI.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb";
		private ITemplate	footerTemplate = null;
		private WebCalendar					calendar = null;
		internal CultureInfo	culture = null;
		private bool isTrackingViewState = false;
		private StateBag viewState = null;

		internal Object selectedDate = null;
		internal Object visibleMonth = null;

		/// <summary>
		/// Initializes a new instance of the <see cref="CalendarLayout"/> class.
		/// </summary>
		public CalendarLayout()
		{
		}

		/// <summary>
		/// Used by the owning calendar. trackViewState starts tracking at once, so values set right
		/// after construction are saved.
		/// </summary>
		internal CalendarLayout(WebCalendar calendar, bool trackViewState)
		{
			this.calendar = calendar;
			if(trackViewState)
				((IStateManager)this).TrackViewState();
		}

		#region Properties

		#region FooterTemplate
		/// <summary>
		/// Footer template which will be displayed in the footer of the calendar if <see cref="ShowFooter"/> property is set to TRUE.
		/// </summary> 
        [Browsable(false)]  
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TemplateContainer(typeof(WebCalendar))]
        [DefaultValue(null)]
        public ITemplate FooterTemplate
        {
            get
            {
                return this.footerTemplate;
            }
            set
            {
                this.footerTemplate = value;
            }
        }			

		#endregion FooterTemplate

		#region Calendar
		/// <summary>
		/// Gets the <see cref="WebCalendar"/> associated with this CalendarLayout property.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public WebCalendar Calendar
		{ get{ return calendar; } set{ calendar = value; } }			
		#endregion Calendar

		#region SelectedDate
		/// <summary>
		/// Gets or sets the selected date.
		/// </summary>
		/// <value>The selected date.</value>
		[DefaultValue(typeof(DateTime), ""),
		LocalizedDescription("LD_CalendarLayout_SelectedDate"),
		NotifyParentPropertyAttribute(true)]
		public DateTime SelectedDate
		{
			// Resolution order: design mode with an owner gives MinValue; then the field; then the
			// bag. MinValue stands for "no date". When nulls are not allowed at run time, today is
			// returned instead of MinValue.
			get
			{
				if ( this.calendar != null && this.calendar.owner != null && this.calendar.IsDesign ) 
					return DateTime.MinValue;

				object val = null;
				val = selectedDate;
				if( null == val )
					val = ViewState[SelectedDateID];
				if ( val is DateTime && ! DateTime.MinValue.Equals( (DateTime)val ) )
					return (DateTime)val;
				if ( this.AllowNull == false && this.IsDefault == false )
					return DateTime.Today;
				return DateTime.MinValue;
			}
			// In design mode with an owner, assignments are ignored so the designer never persists
			// a selection.
			set
			{
				if ( this.calendar != null && this.calendar.owner != null && this.calendar.IsDesign ) 
					return;

				// When the calendar has view state disabled, the value lives only in the field and
				// is not carried to the next request. The bag stays unchanged, and the getter
				// reads the field first.
				if ( this.calendar != null && ! this.calendar.IsDesign 
				&& ! this.calendar.EnableViewState )
				{
					selectedDate = value;
					return;
				}
				ViewState[SelectedDateID] = value;
			}
		}
		#endregion SelectedDate
		
		#region MaxDate
		/// <summary>
		/// Gets or sets the maximum date
		/// </summary>
		/// <value>The maximum date</value>
		[DefaultValue(typeof(DateTime), ""),
		LocalizedDescription("LD_CalendarLayout_MaxDate"),
		NotifyParentPropertyAttribute(true)]
		public DateTime MaxDate
		{
			// While an owner is attached, the range comes from the owner, and the value stored in
			// this bag is not read. In design mode MinValue is reported so the designer serializes
			// nothing.
			get
			{
				if (this.calendar != null && this.calendar.owner != null)
					return this.calendar.IsDesign ? DateTime.MinValue : this.calendar.owner.MaxDate;

				object val = ViewState[MaxDateID];
				return val is DateTime ? (DateTime)val : DateTime.MinValue;
			}
			set
			{
				// With an owner attached, the owner holds the maximum, so the assignment is
				// dropped.
				if (this.calendar != null && this.calendar.owner != null)
					return;

				ViewState[MaxDateID] = value;
			}
		}
		#endregion MaxDate

		#region MinDate
		/// <summary>
		/// Gets or sets the minimum date
		/// </summary>
		/// <value>The minimum date</value>
		[DefaultValue(typeof(DateTime), ""),
		LocalizedDescription("LD_CalendarLayout_MinDate"),
		NotifyParentPropertyAttribute(true)]
		public DateTime MinDate
		{
			get
			{
				if (this.calendar != null && this.calendar.owner != null)
					return this.calendar.IsDesign ? DateTime.MinValue : this.calendar.owner.MinDate;

				object val = ViewState[MinDateID];
				return val is DateTime ? (DateTime)val : DateTime.MinValue;
			}
			set
			{
				// The assignment is dropped only in design mode with an owner. Otherwise it is
				// stored, but the getter still defers to the owner while one is attached.
				if (this.calendar != null && this.calendar.owner != null && this.calendar.IsDesign )
					return;

				ViewState[MinDateID] = value;
			}
		}
		#endregion MinDate

		#region VisibleMonth

		/// <summary>
		/// Gets or sets the visible month.
		/// </summary>
		/// <value>The visible month.</value>
		[DefaultValue(typeof(DateTime), ""),
		LocalizedDescription("LD_CalendarLayout_VisibleMonth"),
		NotifyParentPropertyAttribute(true)]
		public DateTime VisibleMonth
		{
			get
			{
				return GetVisibleMonth(true);
			}
			set
			{
				if ( this.calendar != null && this.calendar.owner != null && this.calendar.IsDesign ) 
					return;

				if ( this.calendar != null && ! this.calendar.IsDesign 
				&& ! this.calendar.EnableViewState )
				{
					visibleMonth = value;
					return;
				}
				// Assigning MinValue while IsDefault removes the key instead of storing MinValue,
				// so an unset month is not serialized as markup.
				if (DateTime.MinValue.Equals(value) && IsDefault)
				{
					if (this.ViewState[VisibleMonthID] != null)
						this.ViewState.Remove(VisibleMonthID);
				}
				else
					ViewState[VisibleMonthID] = value;
			}
		}

		/// <summary>
		/// property = true gives the value as exposed by VisibleMonth. property = false gives the
		/// month actually used, clamped into the MinDate..MaxDate range.
		/// </summary>
		internal DateTime GetVisibleMonth(bool property)
		{
			if ( property && this.calendar != null && this.calendar.owner != null && this.calendar.IsDesign ) 
				return DateTime.MinValue;

			// The field takes precedence over the bag because SelectedDate and VisibleMonth store
			// into the field when view state is disabled.
			object val = null;
			val = visibleMonth;
			if( null == val)
				val = ViewState[VisibleMonthID];
			DateTime visMonth = DateTime.MinValue;
			// DateTime.MinValue counts as "not set", the same as a missing value.
			if (val is DateTime && ! DateTime.MinValue.Equals(val))
				visMonth = (DateTime)val;

			// In design mode, or before tracking starts, the property reports the stored value as
			// is, without falling back to the selected date or today.
			if (property && this.IsDefault)
				return visMonth;

			if (DateTime.MinValue.Equals(visMonth))
			{
				// Falls back first to the selected date, then to today.
				if (DateTime.MinValue.Equals(visMonth = SelectedDate))
					visMonth = DateTime.Today;
			}

			if (property)
				return visMonth;

			// A MinValue bound means no limit. Example: visible month 2010-01-15 with MinDate
			// 2010-03-01 returns 2010-03-01. The returned value is the bound itself, not the first
			// day of its month.
			DateTime minDate = MinDate;
			if (DateTime.MinValue.Equals(minDate) == false && minDate > visMonth)
				return minDate;
			DateTime maxDate = MaxDate;
			if (DateTime.MinValue.Equals(maxDate) == false && maxDate < visMonth)
				return maxDate;

			return visMonth;		
		}
		#endregion VisibleMonth	
		#region CellSpacing
		/// <summary>
		/// Gets or sets cell spacing.
		/// </summary>
		[DefaultValue(CellSpacingDef),
		LocalizedDescription("LD_CalendarLayout_CellSpacing"),
		NotifyParentPropertyAttribute(true)]
		public int CellSpacing
		{
			get
			{
				object val = ViewState[CellSpacingID];
				return val is int ? (int)val : CellSpacingDef;
			}
			set
			{
				ViewState[CellSpacingID] = value;
			}
		}
		#endregion CellSpacing			
		#region CellPadding
		/// <summary>
		/// Gets or sets cell padding.
		/// </summary>
		[LocalizedDescription("LD_CalendarLayout_CellPadding"),
		DefaultValue(CellPaddingDef),
		NotifyParentPropertyAttribute(true)]
		public int CellPadding
		{
			get
			{
				object val = ViewState[CellPaddingID];
				return val is int ? (int)val : CellPaddingDef;
			}
			set
			{
				ViewState[CellPaddingID] = value;
			}			
		}
		#endregion CellPadding
		#region DropDownYearsNumber
		/// <summary>
		/// Gets or sets the number of years in drop down list box.
		/// </summary>
		/// <value>The number of years in drop down list box.</value>
		[DefaultValue(DropDownYearsNumberDef),
		LocalizedDescription("LD_CalendarLayout_DropDownYearsNumber"),
		NotifyParentPropertyAttribute(true)]
		public int DropDownYearsNumber
		{
			get
			{
				object val = ViewState[DropDownYearsID];
				return val is int ? (int)val : DropDownYearsNumberDef;
			}
			set
			{
				ViewState[DropDownYearsID] = value;
			}
		}
		#endregion DropDownYearsNumber		

		#region NextMonthText
		/// <summary>
		/// Gets or sets the text displayed in the cell that allows 
		/// navigation to the next month.
		/// </summary>
		/// <value>The text displayed in the cell that allows navigation to the next month.</value>
		[DefaultValue(NextMonthTextDef),
		LocalizedDescription("LD_CalendarLayout_NextMonthText"),
		NotifyParentPropertyAttribute(true)]
		public string NextMonthText
		{
			get
			{
				object val = ViewState[NextMonthTextID];
				// An explicitly stored empty string is returned as is. Only a missing or
				// non-string value falls back to the default glyph.
				return val is string ? ((string)val) : NextMonthTextDef;
			}
			set
			{
				ViewState[NextMonthTextID] = value;
			}
		}
		#endregion NextMonthText

		#region NextMonthImageUrl
		/// <summary>
		/// Gets or sets the image of the next month cell.
		/// </summary>
		[LocalizedDescription("LD_CalendarLayout_NextMonthImageUrl"),
		DefaultValue(""),
		NotifyParentPropertyAttribute(true),
		Editor(FilePathEditorTypeName, typeof(UITypeEditor))]
		[UrlProperty]
		public string NextMonthImageUrl
		{
			get
			{
				object val = ViewState[NextMonthImageUrlID];
				// A null or empty stored value both give "", so callers can test Length without a
				// null check.
				return (val is string) && ((string)val).Length > 0 ? ((string)val) : "";
			}
			set
			{
				ViewState[NextMonthImageUrlID] = value;
			}
		}
		#endregion NextMonthImageUrl

		#region PrevMonthText
		/// <summary>
		/// Gets or sets the text displayed in the cell that allows 
		/// navigation to the previous month.
		/// </summary>
		/// <value>The text displayed in the cell that allows navigation to the previous month</value>
		[DefaultValue(PrevMonthTextDef),
		LocalizedDescription("LD_CalendarLayout_PrevMonthText"),
		NotifyParentPropertyAttribute(true)]
		public string PrevMonthText
		{
			get
			{
				object val = ViewState[PrevMonthTextID];
				return val is string ? ((string)val) : PrevMonthTextDef;
			}
			set
			{
				ViewState[PrevMonthTextID] = value;
			}
		}
		#endregion PrevMonthText

		#region PrevMonthImageUrl
		/// <summary>
		/// Gets or sets the image of the previous month cell.
		/// </summary>
		[LocalizedDescription("LD_CalendarLayout_PrevMonthImageUrl"),
		DefaultValue(""),
		NotifyParentPropertyAttribute(true),
		Editor(FilePathEditorTypeName, typeof(UITypeEditor))]
		[UrlProperty]
		public string PrevMonthImageUrl
		{
			get
			{
				object val = ViewState[PrevMonthImageUrlID];
				return (val is string) && ((string)val).Length > 0 ? ((string)val) : "";
			}
			set
			{
				ViewState[PrevMonthImageUrlID] = value;
			}
		}
		#endregion PrevMonthImageUrl

		#region FooterFormat
		/// <summary>
		/// Gets or sets the format of the footer.
		/// </summary>
		[LocalizedDescription("LD_CalendarLayout_FooterFormat"),
		DefaultValue(FooterFormatDef),
		NotifyParentPropertyAttribute(true)]
		public string FooterFormat
		{
			// A stored string, even an empty one, wins. Otherwise the localized default resource
			// is used, and the constant applies when that resource is missing.
			get
			{
				object val = ViewState[FooterFormatID];
				if(val is string)
					return (string)val;
				string retVal = SR.GetString("LD_CalendarLayout_FooterFormat_Default");
				if (retVal == null)
					retVal = FooterFormatDef;
				return retVal;
			}
			set
			{
				// Assigning the value already in effect (the stored string or, if none, the
				// default) stores nothing. This keeps the default out of the bag and out of
				// ShouldSerializeFooterFormat.
				object val = ViewState[FooterFormatID];
				string defFormat = null;
				if(val is string)
					defFormat = (string)val;
				if (defFormat == null)
					defFormat = SR.GetString("LD_CalendarLayout_FooterFormat_Default");
				if (defFormat == null)
					defFormat = FooterFormatDef;
				if (defFormat.Equals(value))
					return;			
				ViewState[FooterFormatID] = value;
			}			
		}

		/// <summary>
		/// Determines whether or not to serialize the <see cref="FooterFormat"/> property. 
		/// This method can be used for VS 7 support.
		/// </summary>
		/// <returns>True if <see cref="FooterFormat"/> need to serialized.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeFooterFormat()
		{
			// True whenever a format is stored, even if it equals the localized default.
			return ViewState[FooterFormatID] != null;
		}

		/// <summary>
		/// Resets <see cref="FooterFormat"/> to its default value. 
		/// This method can be used for VS 7 support.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetFooterFormat()
		{
			if(ViewState[FooterFormatID] != null)
			{
				ViewState.Remove(FooterFormatID);
				this.UpdateDesigner();
			}
		}
		#endregion FooterFormat

		#region NextMonthAlternateText
		/// <summary>
		/// Gets or sets the alternate text displayed by the user agent when the image specified by NextMonthImageUrl is unavailable.
		/// </summary>
		/// <value>The text displayed in the cell that allows navigation to the next month.</value>
		[DefaultValue(""),
		LocalizedDescription("LD_CalendarLayout_NextMonthAlternateText"),
		NotifyParentPropertyAttribute(true)]
		public string NextMonthAlternateText
		{
			get
			{
				object val = ViewState[NextMonthAlternateTextID];
				return val is string ? ((string)val) : string.Empty;
			}
			set
			{
				ViewState[NextMonthAlternateTextID] = value;
			}
		}
		#endregion NextMonthAlternateText

		#region PrevMonthAlternateText
		/// <summary>
		/// Gets or sets the alternate text displayed by the user agent when the image specified by PrevMonthImageUrl is unavailable.
		/// </summary>
		/// <value>The PrevMonthAlternateText to set.</value>
		[DefaultValue(""),
		LocalizedDescription("LD_CalendarLayout_PrevMonthAlternateText"),
		NotifyParentPropertyAttribute(true)]
		public string PrevMonthAlternateText
		{
			get
			{
				object val = ViewState[PrevMonthAlternateTextID];
				return val is string ? ((string)val) : string.Empty;
			}
			set
			{
				ViewState[PrevMonthAlternateTextID] = value;
			}
		}
		#endregion PrevMonthAlternateText

		#region ShowNextPrevMonth
		/// <summary>
		/// Gets or sets whether to show the month navigation section in the calendar.
		/// </summary>
		[LocalizedDescription("LD_CalendarLayout_ShowNextPrevMonth"),			
		DefaultValue(true),
		NotifyParentPropertyAttribute(true)]
		public bool ShowNextPrevMonth
		{
			get
			{
				object val = ViewState[ShowNextPrevMonthID];
				return val is bool ? (bool)val : true;
			}
			set
			{
				ViewState[ShowNextPrevMonthID] = value;
			}
		}
		#endregion ShowNextPrevMonth

		#region ShowTitle
		/// <summary>
		/// Gets or sets whether to show the month title section in the calendar.
		/// </summary>
		[LocalizedDescription("LD_CalendarLayout_ShowTitle"),
		DefaultValue(true),
		NotifyParentPropertyAttribute(true)]
		public bool ShowTitle
		{
			get
			{
				object val = ViewState[ShowTitleID];
				return val is bool ? (bool)val : true;
			}
			set
			{
				ViewState[ShowTitleID] = value;
			}
		}
		#endregion ShowTitle

		#region ShowMonthDropDown
		/// <summary>
		/// Gets or sets whether to show the month drop down in the calendar's title.
		/// </summary>
		[LocalizedDescription("LD_CalendarLayout_ShowMonthDropDown"),
		DefaultValue(true),
		NotifyParentPropertyAttribute(true)]
		public bool ShowMonthDropDown
		{
			get
			{
				object val = ViewState[ShowMonthDropDownID];
				return val is bool ? (bool)val : true;
			}
			set
			{
				ViewState[ShowMonthDropDownID] = value;
			}
		}
		#endregion ShowMonthDropDown

		#region ShowYearDropDown
		/// <summary>
		/// Gets or sets whether to show the year drop down in the calendar's title.
		/// </summary>
		[LocalizedDescription("LD_CalendarLayout_ShowYearDropDown"),
		DefaultValue(true),
		NotifyParentPropertyAttribute(true)]
		public bool ShowYearDropDown
		{
			get
			{
				object val = ViewState[ShowYearDropDownID];
				return val is bool ? (bool)val : true;
			}
			set
			{
				ViewState[ShowYearDropDownID] = value;
			}
		}
		#endregion ShowYearDropDown

		#region ShowFooter
		/// <summary>
		/// Gets or sets whether to show the calendar footer's section.
		/// <para>See <see cref="FooterFormat"/>.</para>
		/// </summary>
		[LocalizedDescription("LD_CalendarLayout_ShowFooter"),
		DefaultValue(true),
		NotifyParentPropertyAttribute(true)]
		public bool ShowFooter
		{
			get
			{
				object val = ViewState[ShowFooterID];
				return val is bool ? (bool)val : true;
			}
			set
			{
				ViewState[ShowFooterID] = value;
			}
		}
		#endregion ShowFooter

		#region ReadOnly
		/// <summary>
		/// Gets or sets whether to show read-only calendar.
		/// </summary>
		[LocalizedDescription("LD_CalendarLayout_ReadOnly"),
		DefaultValue(false),
		NotifyParentPropertyAttribute(true)]
		public bool ReadOnly
		{
			get
			{
				object val = ViewState[ReadOnlyID];
				return val is bool ? (bool)val : false;
			}
			set
			{
				ViewState[ReadOnlyID] = value;
			}
		}
		#endregion ReadOnly

		#region AllowNull
		/// <summary>
		/// Gets or sets whether to allow selection of <see langword="null"/> date.
		/// </summary>
		[LocalizedDescription("LD_CalendarLayout_AllowNull"),
		DefaultValue(true),
		NotifyParentPropertyAttribute(true)]
		public bool AllowNull
		{
			get
			{
				object val = ViewState[AllowNullID];
				return (val is bool) ? ((bool)val) : true;
			}
			set
			{
				ViewState[AllowNullID] = value;
			}
		}
		#endregion AllowNull
		#region ChangeMonthToDateClicked
		/// <summary>
		/// Gets or sets whether the visible month should be changed immediately after a selection is made.
		/// </summary>
		[LocalizedDescription("LD_CalendarLayout_ChangeMonthToDateClicked"),
		DefaultValue(false),
		NotifyParentPropertyAttribute(true)]
		public bool ChangeMonthToDateClicked
		{
			get
			{
				object val = ViewState[ChangeMonthToDateClickedID];
				return val is bool ? (bool)val : false;
			}
			set
			{
				ViewState[ChangeMonthToDateClickedID] = value;
			}
		}
		#endregion ChangeMonthToDateClicked

		#region WeekendStylePriority
		/// <summary>
		/// Gets or sets whether the style of weekend day takes priority over the selected day and today day styles.
		/// </summary>
		[LocalizedDescription("LD_CalendarLayout_WeekendStylePriority"),
		DefaultValue(false),
		NotifyParentPropertyAttribute(true)]
		public bool WeekendStylePriority
		{
			get
			{
				object val = ViewState[WeekendStylePriorityID];
				return val is bool ? (bool)val : false;
			}
			set
			{
				ViewState[WeekendStylePriorityID] = value;
			}
		}
		#endregion WeekendStylePriority

		#region HideOtherMonthDays
		/// <summary>
		/// Gets or sets whether to hide days occurring before the first day of the visible month and after the last day of the visible month.
		/// </summary>
		[LocalizedDescription("LD_CalendarLayout_HideOtherMonthDays"),
		DefaultValue(false),
		NotifyParentPropertyAttribute(true)]
		public bool HideOtherMonthDays
		{
			get
			{
				object val = ViewState[HideOtherMonthDaysID];
				return val is bool ? (bool)val : false;
			}
			set
			{
				ViewState[HideOtherMonthDaysID] = value;
			}
		}
		#endregion HideOtherMonthDays

		#region EnableWeekNumbers
		/// <summary>
		/// Gets or sets whether to show week numbers.
		/// <para>Specifies whether or not to display week numbers on calendar control.</para>
		/// </summary>
		[LocalizedDescription("LD_CalendarLayout_EnableWeekNumbers"),
		DefaultValue(false),
		NotifyParentPropertyAttribute(true)]
		internal bool EnableWeekNumbers
		{
			get
			{
				object val = ViewState[EnableWeekNumbersID];
				return val is bool ? (bool)val : false;
			}
			set
			{
				ViewState[EnableWeekNumbersID] = value;
			}
		}
		#endregion EnableWeekNumbers

		#region DayNameFormat
		/// <summary>
		/// Gets or sets the format of the day names.
		/// </summary>
		/// <value>The format of the day names.</value>
		/// <remarks><para class="body">Using DayNameFormat property, you can specify the format of the days 
		/// as being one of the following values.</para>
		///		<para class="body"><list type="table">
		///		<listheader>Values</listheader>
		///			<item><description>FirstLetter</description></item>
		///			<item><description>FirstTwoLetters</description></item>
		///			<item><description>Short</description></item>
		///			<item><description>Full</description></item>
		///		</list></para>
		/// </remarks>
		/// <seealso cref="T:System.Web.UI.WebControls.DayNameFormat"/>
		[LocalizedDescription("LD_CalendarLayout_DayNameFormat"),
		DefaultValue(DayNameFormat.Short),
		NotifyParentPropertyAttribute(true)]
		public DayNameFormat DayNameFormat
		{
			get
			{
				object val = ViewState[DayNameFormatID];
				return val is DayNameFormat ? (DayNameFormat)val : DayNameFormat.Short;
			}
			set
			{
				ViewState[DayNameFormatID] = value;
			}
		}
		#endregion DayNameFormat

		#region VisibleDayNames
		/// <summary>
		/// Gets or sets the days to display in the day name.
		/// </summary>
		[LocalizedDescription("LD_CalendarLayout_VisibleDayNames"),			
		DefaultValue(VisibleDays.AllDays),
		NotifyParentPropertyAttribute(true)]
		public VisibleDays VisibleDayNames
		{
			get
			{
				object val = ViewState[VisibleDayNamesID];
				return val is VisibleDays ? (VisibleDays)val : VisibleDays.AllDays;
			}
			set
			{
				ViewState[VisibleDayNamesID] = value;
			}
		}
		#endregion VisibleDayNames

		#region FirstDayOfWeek
		/// <summary>
		/// Gets or sets the day of the week displayed in the first column.
		/// </summary>
		/// <value>The day of the week displayed in the first column.</value>
		/// <remarks><para>Example: <c>This sets the first day of the week as the 
		/// first column.</c> <c>calendar.Layout.FirstDayOfWeek = 
		/// FirstDayOfWeek.Monday;</c></para></remarks>
		/// <seealso cref="T:System.Web.UI.WebControls.FirstDayOfWeek"/>
		[LocalizedDescription("LD_CalendarLayout_FirstDayOfWeek"),
		DefaultValue(FirstDayOfWeek.Default),
		NotifyParentPropertyAttribute(true)]
		public FirstDayOfWeek FirstDayOfWeek
		{
			get
			{

				object val = ViewState[FirstDayOfWeekID];
				return val is FirstDayOfWeek ? (FirstDayOfWeek)val : FirstDayOfWeek.Default;
			}
			set
			{
				ViewState[FirstDayOfWeekID] = value;
			}
		}
		#endregion FirstDayOfWeek

		#region NextPrevFormat
		/// <summary>
		/// Gets or sets the next month format.
		/// </summary>
		/// <value>The format options for the next month cell 
		/// of the calendar control.</value>
		[LocalizedDescription("LD_CalendarLayout_NextPrevFormat"),
		DefaultValue(NextPrevFormat.CustomText),
		NotifyParentPropertyAttribute(true)]
		public NextPrevFormat NextPrevFormat
		{
			get
			{
				object val = ViewState[NextPrevFormatID];
				return val is NextPrevFormat ? (NextPrevFormat)val : NextPrevFormat.CustomText;
			}
			set
			{
				ViewState[NextPrevFormatID] = value;
			}
		}
		#endregion

		#region ShowGridLines
		/// <summary>
		/// Gets or sets whether to show grid lines.
		/// </summary>
		/// <value>The type of the grid lines to show.</value>
		[LocalizedDescription("LD_CalendarLayout_ShowGridLines"),
		DefaultValue(GridLinesType.None),
		NotifyParentPropertyAttribute(true)]
		public GridLinesType ShowGridLines
		{
			get
			{
				object val = ViewState[ShowGridLinesID];
				return val is GridLinesType ? (GridLinesType)val : GridLinesType.None;
			}
			set
			{
				ViewState[ShowGridLinesID] = value;
			}
		}
		#endregion ShowGridLines

		#region TitleFormat
		/// <summary>
		/// Gets or sets the format of the calendar title.
		/// </summary>
		/// <value>The format of the calendar title.</value>
		[LocalizedDescription("LD_CalendarLayout_TitleFormat"),			
		DefaultValue(TitleFormat.MonthYear),
		NotifyParentPropertyAttribute(true)]
		public TitleFormat TitleFormat
		{
			get
			{
				object val = ViewState[TitleFormatID];
				return val is TitleFormat ? (TitleFormat)val : TitleFormat.MonthYear;
			}
			set
			{
				ViewState[TitleFormatID] = value;
			}
		}
		#endregion TitleFormat
		#region WeekRule

		[LocalizedDescription("LD_CalendarLayout_WeekRule"),
		DefaultValue(CalendarWeekRule.FirstDay),
		NotifyParentPropertyAttribute(true)]
		internal CalendarWeekRule WeekRule
		{
			get
			{
				object val = ViewState[WeekRuleID];
				return val is CalendarWeekRule ? (CalendarWeekRule)val : CalendarWeekRule.FirstDay;
			}
			set
			{
				ViewState[WeekRuleID] = value;
			}
		}
		#endregion WeekRule

		#region GridLineColor
		/// <summary>
		/// Gets or sets the color used for lines in the calendar.
		/// </summary>
		[LocalizedDescription("LD_CalendarLayout_GridLineColor"),
		DefaultValue(typeof(Color), ""),
		NotifyParentPropertyAttribute(true)]
		public Color GridLineColor
		{
			get
			{
				object val = ViewState[GridLineColorID];
				return val is Color ? (Color)val : Color.Empty;
			}
			set
			{
				ViewState[GridLineColorID] = value;
			}
		}
		#endregion GridLineColor

		#region MonthSelectorWidth
		/// <summary>
		/// Gets or sets calendar's month selector width.
		/// </summary>
		/// <value>The width of the month selector.</value>
		[LocalizedDescription("LD_CalendarLayout_MonthSelectorWidth"),
		DefaultValue(typeof(Unit), ""),
		NotifyParentPropertyAttribute(true)]
		public Unit MonthSelectorWidth
		{
			get
			{
				object val = ViewState[MonthSelectorWidthID];
				return val is Unit ? (Unit)val : Unit.Empty;
			}
			set
			{
				ViewState[MonthSelectorWidthID] = value;
			}
		}
		#endregion MonthSelectorWidth

		#region YearSelectorWidth
		/// <summary>
		/// Gets or sets calendar's year selector width.
		/// </summary>
		[LocalizedDescription("LD_CalendarLayout_YearSelectorWidth"),
		DefaultValue(typeof(Unit), ""),
		NotifyParentPropertyAttribute(true)]
		public Unit YearSelectorWidth
		{
			get
			{
				object val = ViewState[YearSelectorWidthID];
				return val is Unit ? (Unit)val : Unit.Empty;
			}
			set
			{
				ViewState[YearSelectorWidthID] = value;
			}
		}
		#endregion YearSelectorWidth

		#region Style collections

		#region Calendar style

		/// <summary>
		/// Gets the calendar style.
		/// </summary>
		/// <value>The calendar style.</value>
		/// <remarks><para class="body">Only those properties which do not derive from the style assigned to the calendar, viz BackColor, ForeColor, Height and Width are considered. Rest of the properties are assigned to the HTML table defining the calendar.</para></remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Editor(StyleEditorTypeName, typeof(UITypeEditor)),
		NotifyParentPropertyAttribute(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		LocalizedDescription("LD_CalendarLayout_ControlStyle"), 
		TypeConverter(typeof(ExpandableObjectConverter))]
		public Infragistics.WebUI.Shared.Style CalendarStyle
		{
			// Styles are created on first access. The ShouldSerialize and Reset methods read the
			// fields directly so they do not create a style just to check it.
			get
			{
				if(calendarStyle == null)
					calendarStyle = CreateStyle();
				return calendarStyle;
			}
		}

		/// <summary>
		/// Determines whether or not to serialize the <see cref="CalendarStyle"/> property. 
		/// This method can be used for VS 7 support.
		/// </summary>
		/// <returns>True if <see cref="CalendarStyle"/> need to serialized.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeCalendarStyle()
		{
			// Passes the true flag, unlike the other styles, matching the Reset(true) call used
			// for this style.
			return Infragistics.WebUI.Shared.Style.HasData(calendarStyle, true);
		}

		/// <summary>
		/// Resets <see cref="CalendarStyle"/> to its default value. 
		/// This method can be used for VS 7 support.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetCalendarStyle()
		{
			// A style that was never created has nothing to reset, and the designer is not
			// notified.
			if(calendarStyle != null)
			{
				calendarStyle.Reset(true);
				this.UpdateDesigner();
			}
		}
		#endregion CalendarStyle

		#region DayHeaderStyle

		/// <summary>
		/// Gets the day header style.
		/// </summary>
		[LocalizedDescription("LD_CalendarLayout_DayHeaderStyle"),
		NotifyParentPropertyAttribute(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Editor(StyleEditorTypeName, typeof(UITypeEditor)), 
		TypeConverter(typeof(ExpandableObjectConverter))]
		public Infragistics.WebUI.Shared.Style DayHeaderStyle
		{
			get
			{
				if(dayHeaderStyle == null)
					dayHeaderStyle = CreateStyle();
				return dayHeaderStyle;
			}
		}

		/// <summary>
		/// Determines whether or not to serialize the <see cref="DayHeaderStyle"/> property. 
		/// This method can be used for VS 7 support.
		/// </summary>
		/// <returns>True if <see cref="DayHeaderStyle"/> need to serialized.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeDayHeaderStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(dayHeaderStyle);
		}

		/// <summary>
		/// Resets <see cref="DayHeaderStyle"/> to its default value. 
		/// This method can be used for VS 7 support.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetDayHeaderStyle()
		{
			if(dayHeaderStyle != null)
			{
				dayHeaderStyle.Reset();
				this.UpdateDesigner();
			}
		}
		#endregion DayHeaderStyle

		#region DayStyle

		/// <summary>
		/// Gets the style of the day cell which does not refer to another style.
		/// </summary>
		/// <value>The day style.</value>
		/// <remarks><para class="body"><see cref="DayStyle"/> refers to all cells other than the day header which display date which fall in current month including today, selected date and weekends.</para></remarks>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Editor(StyleEditorTypeName, typeof(UITypeEditor)), 
		LocalizedDescription("LD_CalendarLayout_DayStyle"),
		NotifyParentPropertyAttribute(true),
		PersistenceMode(PersistenceMode.InnerProperty), 
		TypeConverter(typeof(ExpandableObjectConverter))]
		public Infragistics.WebUI.Shared.Style DayStyle
		{
			get
			{
				if(dayStyle == null)
					dayStyle = CreateStyle();
				return dayStyle;
			}
		}

		/// <summary>
		/// Determines whether or not to serialize the <see cref="DayStyle"/> property. 
		/// This method can be used for VS 7 support.
		/// </summary>
		/// <returns>True if <see cref="DayStyle"/> need to serialized.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeDayStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(dayStyle);
		}

		/// <summary>
		/// Resets <see cref="DayStyle"/> to its default value. 
		/// This method can be used for VS 7 support.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetDayStyle()
		{
			if(dayStyle != null)
			{
				dayStyle.Reset();
				this.UpdateDesigner();
			}
		}
		#endregion DayStyle
		
		#region NextPrevStyle

		/// <summary>
		/// Gets the next previous style.
		/// </summary>
		/// <value>The next previous style.</value>
		[LocalizedDescription("LD_CalendarLayout_NextPrevStyle"),
		Editor(StyleEditorTypeName, typeof(UITypeEditor)),
		NotifyParentPropertyAttribute(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		TypeConverter(typeof(ExpandableObjectConverter))]
		public Infragistics.WebUI.Shared.Style NextPrevStyle
		{
			get
			{
				if (nextPrevStyle == null)
					nextPrevStyle = CreateStyle();
				return nextPrevStyle;
			}
		}

		/// <summary>
		/// Determines whether or not to serialize the <see cref="NextPrevStyle"/> property. 
		/// This method can be used for VS 7 support.
		/// </summary>
		/// <returns>True if <see cref="NextPrevStyle"/> need to serialized.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeNextPrevStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(nextPrevStyle);
		}

		/// <summary>
		/// Resets <see cref="NextPrevStyle"/> to its default value. 
		/// This method can be used for VS 7 support.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetNextPrevStyle()
		{
			if(nextPrevStyle != null)
			{
				nextPrevStyle.Reset();
				this.UpdateDesigner();
			}
		}
		#endregion NextPrevStyle

		#region OtherMonthDayStyle

		/// <summary>
		/// Gets the style of the day cell which falls in other month as visible month.
		/// </summary>
		[LocalizedDescription("LD_CalendarLayout_OtherMonthDayStyle"),
		Editor(StyleEditorTypeName, typeof(UITypeEditor)),
		NotifyParentPropertyAttribute(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		TypeConverter(typeof(ExpandableObjectConverter))]
		public Infragistics.WebUI.Shared.Style OtherMonthDayStyle
		{
			get
			{
				if (otherMonthDayStyle == null)
					otherMonthDayStyle = CreateStyle();
				return otherMonthDayStyle;
			}
		}

		/// <summary>
		/// Determines whether or not to serialize the <see cref="OtherMonthDayStyle"/> property. 
		/// This method can be used for VS 7 support.
		/// </summary>
		/// <returns>True if <see cref="OtherMonthDayStyle"/> need to serialized.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeOtherMonthDayStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(otherMonthDayStyle);
		}

		/// <summary>
		/// Resets <see cref="OtherMonthDayStyle"/> to its default value. 
		/// This method can be used for VS 7 support.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetOtherMonthDayStyle()
		{
			if(otherMonthDayStyle != null)
			{
				otherMonthDayStyle.Reset();
				this.UpdateDesigner();
			}
		}

		#endregion OtherMonthDayStyle		

		#region SelectedDayStyle

		/// <summary>
		/// Gets the style of the selected day cell which is displayed for the day cell which displays <see cref="SelectedDate"/> value.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		NotifyParentPropertyAttribute(true), 
		PersistenceMode(PersistenceMode.InnerProperty),
		Editor(StyleEditorTypeName, typeof(UITypeEditor)), 
		LocalizedDescription("LD_CalendarLayout_SelectedDayStyle"),
		TypeConverter(typeof(ExpandableObjectConverter))]
		public Infragistics.WebUI.Shared.Style SelectedDayStyle
		{
			get
			{
				if(selectedDayStyle == null)
					selectedDayStyle = CreateStyle();
				return selectedDayStyle;
			}
		}

		/// <summary>
		/// Determines whether or not to serialize the <see cref="SelectedDayStyle"/> property. 
		/// This method can be used for VS 7 support.
		/// </summary>
		/// <returns>True if <see cref="SelectedDayStyle"/> need to serialized.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeSelectedDayStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(selectedDayStyle);
		}

		/// <summary>
		/// Resets <see cref="SelectedDayStyle"/> to its default value. 
		/// This method can be used for VS 7 support.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetSelectedDayStyle()
		{
			if(selectedDayStyle != null)
			{
				selectedDayStyle.Reset();
				this.UpdateDesigner();
			}
		}
		#endregion SelectedDayStyle

		#region TitleStyle

		/// <summary>
		/// Gets the style of the title.
		/// </summary>
		[LocalizedDescription("LD_CalendarLayout_TitleStyle"),
		Editor(StyleEditorTypeName, typeof(UITypeEditor)),
		NotifyParentPropertyAttribute(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		TypeConverter(typeof(ExpandableObjectConverter))]
		public Infragistics.WebUI.Shared.Style TitleStyle
		{
			get
			{
				if (titleStyle == null)
					titleStyle = CreateStyle();
				return titleStyle;
			}
		}

		/// <summary>
		/// Determines whether or not to serialize the <see cref="TitleStyle"/> property. 
		/// This method can be used for VS 7 support.
		/// </summary>
		/// <returns>True if <see cref="TitleStyle"/> need to serialized.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeTitleStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(titleStyle);
		}

		/// <summary>
		/// Resets <see cref="TitleStyle"/> to its default value. 
		/// This method can be used for VS 7 support.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetTitleStyle()
		{
			if(titleStyle != null)
			{
				titleStyle.Reset();
				this.UpdateDesigner();
			}
		}
		#endregion TitleStyle

		#region TodayDayStyle

		/// <summary>
		/// Gets the style of the day cell which displays date as <see cref="DateTime.Today"/>.
		/// </summary>
		[LocalizedDescription("LD_CalendarLayout_TodayDayStyle"),
		Editor(StyleEditorTypeName, typeof(UITypeEditor)),
		NotifyParentPropertyAttribute(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		TypeConverter(typeof(ExpandableObjectConverter))]
		public Infragistics.WebUI.Shared.Style TodayDayStyle
		{
			get
			{
				if (todayDayStyle == null)
					todayDayStyle = CreateStyle();
				return todayDayStyle;
			}
		}

		/// <summary>
		/// Determines whether or not to serialize the <see cref="TodayDayStyle"/> property. 
		/// This method can be used for VS 7 support.
		/// </summary>
		/// <returns>True if <see cref="TodayDayStyle"/> need to serialized.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeTodayDayStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(todayDayStyle);
		}

		/// <summary>
		/// Resets <see cref="TodayDayStyle"/> to its default value. 
		/// This method can be used for VS 7 support.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetTodayDayStyle()
		{
			if(todayDayStyle != null)
			{
				todayDayStyle.Reset();
				this.UpdateDesigner();
			}
		}
		#endregion TodayDayStyle

		#region WeekendDayStyle

		/// <summary>
		/// Gets the style of the day cell which falls on a weekend.
		/// </summary>
		[LocalizedDescription("LD_CalendarLayout_WeekendDayStyle"),
		Editor(StyleEditorTypeName, typeof(UITypeEditor)),
		NotifyParentPropertyAttribute(true), PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		TypeConverter(typeof(ExpandableObjectConverter))]
		public Infragistics.WebUI.Shared.Style WeekendDayStyle
		{
			get
			{
				if(weekendDayStyle == null)
					weekendDayStyle = CreateStyle();
				return weekendDayStyle;
			}
		}

		/// <summary>
		/// Determines whether or not to serialize the <see cref="WeekendDayStyle"/> property. 
		/// This method can be used for VS 7 support.
		/// </summary>
		/// <returns>True if <see cref="WeekendDayStyle"/> need to serialized.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeWeekendDayStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(weekendDayStyle);
		}

		/// <summary>
		/// Resets <see cref="WeekendDayStyle"/> to its default value. 
		/// This method can be used for VS 7 support.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetWeekendDayStyle()
		{
			if(weekendDayStyle != null)
			{
				weekendDayStyle.Reset();
				this.UpdateDesigner();
			}
		}
		#endregion WeekendDayStyle	

		#region FooterStyle
		/// <summary>
		/// Gets the style of the footer cell.
		/// </summary>
		[LocalizedDescription("LD_CalendarLayout_FooterStyle"),
		Editor(StyleEditorTypeName, typeof(UITypeEditor)),
		NotifyParentPropertyAttribute(true),
		PersistenceMode(PersistenceMode.InnerProperty), 
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		TypeConverter(typeof(ExpandableObjectConverter))]
		public Infragistics.WebUI.Shared.Style FooterStyle
		{
			get
			{
				if (footerStyle == null)
					footerStyle = CreateStyle();
				return footerStyle;
			}
		}

		/// <summary>
		/// Determines whether or not to serialize the <see cref="FooterStyle"/> property. 
		/// This method can be used for VS 7 support.
		/// </summary>
		/// <returns>True if <see cref="FooterStyle"/> need to serialized.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeFooterStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(footerStyle);
		}

		/// <summary>
		/// Resets <see cref="FooterStyle"/> to its default value. 
		/// This method can be used for VS 7 support.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetFooterStyle()
		{
			if(footerStyle != null)
			{
				footerStyle.Reset();
				this.UpdateDesigner();
			}
		}
		#endregion FooterStyle

		#region DropDownStyle

		/// <summary>
		/// Gets the drop down style.
		/// </summary>
		/// <value>The drop down style.</value>
		[LocalizedDescription("LD_CalendarLayout_DropDownStyle"),
		Editor(StyleEditorTypeName, typeof(UITypeEditor)),
		NotifyParentPropertyAttribute(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		TypeConverter(typeof(ExpandableObjectConverter))]
		public Infragistics.WebUI.Shared.Style DropDownStyle
		{
			get
			{
				if (dropDownStyle == null)
					dropDownStyle = CreateStyle();
				return dropDownStyle;
			}
		}

		/// <summary>
		/// Determines whether or not to serialize the <see cref="DropDownStyle"/> property. 
		/// This method can be used for VS 7 support.
		/// </summary>
		/// <returns>True if <see cref="DropDownStyle"/> need to serialized.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeDropDownStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(dropDownStyle);
		}

		/// <summary>
		/// Resets <see cref="DropDownStyle"/> to its default value. 
		/// This method can be used for VS 7 support.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetDropDownStyle()
		{
			if(dropDownStyle != null)
			{
				dropDownStyle.Reset();
				this.UpdateDesigner();
			}
		}
		#endregion DropDownStyle	

		#region WeekNumberStyle

		/// <summary>
		/// Gets the style of week number.
		/// </summary>
		/// <value>The style of week number.</value>
		[LocalizedDescription("LD_CalendarLayout_WeekNumberStyle"),
		Editor(StyleEditorTypeName, typeof(UITypeEditor)),
		NotifyParentPropertyAttribute(true),
		PersistenceMode(PersistenceMode.InnerProperty),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		TypeConverter(typeof(ExpandableObjectConverter))]
		internal Infragistics.WebUI.Shared.Style WeekNumberStyle
		{
			get
			{
				if (weekNumberStyle == null)
					weekNumberStyle = CreateStyle();
				return weekNumberStyle;
			}
		}

		/// <summary>
		/// Determines whether or not to serialize the <see cref="WeekNumberStyle"/> property. 
		/// This method can be used for VS 7 support.
		/// </summary>
		/// <returns>True if <see cref="WeekNumberStyle"/> need to serialized.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeWeekNumberStyle()
		{
			return Infragistics.WebUI.Shared.Style.HasData(weekNumberStyle);
		}

		/// <summary>
		/// Resets <see cref="WeekNumberStyle"/> to its default value. 
		/// This method can be used for VS 7 support.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetWeekNumberStyle()
		{
			if(weekNumberStyle != null)
			{
				weekNumberStyle.Reset();
				this.UpdateDesigner();
			}
		}
		#endregion WeekNumberStyle

		#endregion Style collections
		
		#region Culture
		/// <summary>
		/// Gets or sets the culture used for the calendar's display.
		/// </summary>
		/// <value>The culture which is used for the calendar's display.</value>
		/// <exception cref="T:System.ArgumentException">If a neutral culture is assigned.</exception>
		[LocalizedDescription("LD_CalendarLayout_Culture"),
		Editor(typeof(System.Drawing.Design.UITypeEditor), typeof(CultureInfoConverter)),
		LocalizedCategory("LC_Appearance"),
		NotifyParentPropertyAttribute(true)]
		public CultureInfo Culture
		{
			// The parsed culture is cached in the field, and the bag keeps only its name. Names of
			// one character or less, including the empty string stored for an explicit null, give
			// null. A name that CultureInfo rejects is swallowed, and the result is null.
			get
			{
				if(culture == null)
				{
					object val = ViewState[CultureID];
					if(val is string && ((string)val).Length > 1)
					{
						try
						{
							culture = new CultureInfo((string)val);
						}
						catch(ArgumentException)
						{
						}
					}
				}
				return culture;
			}
			set
			{
				if(value != null)
				{
					// Neutral cultures are rejected because they cannot supply date formats.
					if(value.IsNeutralCulture)
						throw new System.ArgumentException(SR.GetString("LE_CalendarLayout_NoNeutralCultureInfo"));
					// In the designer, the invariant culture is treated the same as clearing the
					// property.
					if(this.calendar.IsDesign && value.EnglishName.StartsWith("Invariant"))
						value = null;
				}
				culture = value;
				// In the designer, clearing removes the key so nothing is persisted. At run time,
				// null is stored as an empty string so it still overrides any earlier value in the
				// bag. This setter reads calendar, so it requires one to be attached.
				if(this.calendar.IsDesign && value == null)
				{
					ViewState.Remove(CultureID);
					return;
				}
				ViewState[CultureID] = value == null ? string.Empty : value.Name;
			}
		}

		/// <summary>
		/// Determines whether or not to serialize the <see cref="Culture"/> property. 
		/// This method can be used for VS 7 support.
		/// </summary>
		/// <returns>True if <see cref="Culture"/> need to serialized.</returns>
		[EditorBrowsable(EditorBrowsableState.Never)]
		protected bool ShouldSerializeCulture()
		{
			// Uses the same length rule as the getter, so an explicitly cleared culture is not
			// serialized.
			object val = ViewState[CultureID];
			return val is string && ((string)val).Length > 1;
		}

		/// <summary>
		/// Resets <see cref="Culture"/> to its default value. 
		/// This method can be used for VS 7 support.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public void ResetCulture()
		{
			// Goes through the setter so the designer rule applies, meaning the key is removed
			// rather than stored as empty.
			this.Culture = null;
			this.UpdateDesigner();
		}
		#endregion Culture		

		
		#endregion Properties

		/// <summary>
		/// Overriden. Returns string representation of this object.
		/// </summary>
		/// <returns>Object state.</returns>
		public override string ToString()
		{
			// Gives an empty string when everything is default. If the resource is missing, the
			// string stays empty rather than throwing.
			string str = string.Empty;
			if (this.HasData())
			{
				try
				{
					str = SR.GetString("ToString_HasData");
				}
				catch (System.Resources.MissingManifestResourceException)
				{
				}
			}
			return str;
		}

		/// <summary>
		/// True when any property or style differs from its default. It drives ToString, which the
		/// designer shows for the property. Dates are compared by day, month and year only, so a
		/// MinValue date with a time part still counts as unset. Culture is read through its
		/// getter, so a stored invalid name counts as no culture.
		/// </summary>
		internal bool HasData()
		{
			if (!EqualDay(DateTime.MinValue, this.VisibleMonth)
				|| !EqualDay(DateTime.MinValue, this.MaxDate)
				|| !EqualDay(DateTime.MinValue, this.MinDate)
				|| !EqualDay(DateTime.MinValue, this.SelectedDate)
				|| this.CellPadding != CellPaddingDef
				|| this.CellSpacing != CellSpacingDef
				|| this.NextMonthText != NextMonthTextDef
				|| this.PrevMonthText != PrevMonthTextDef
				|| this.FooterFormat != FooterFormatDef
				|| this.NextMonthImageUrl.Length > 0
				|| this.PrevMonthImageUrl.Length > 0
				|| this.DayNameFormat != DayNameFormat.Short
				|| this.FirstDayOfWeek != FirstDayOfWeek.Default
				|| this.DropDownYearsNumber != DropDownYearsNumberDef
				|| this.TitleFormat != TitleFormat.MonthYear
				|| this.NextPrevFormat != NextPrevFormat.CustomText
				|| this.ShowGridLines != GridLinesType.None
				|| this.ReadOnly
				|| !this.ShowMonthDropDown
				|| !this.AllowNull
				|| !this.ShowNextPrevMonth
				|| !this.ShowYearDropDown
				|| !this.ShowTitle
				|| !this.GridLineColor.IsEmpty
				|| this.Culture!= null
				|| Infragistics.WebUI.Shared.Style.HasData( this.calendarStyle, true )
				|| Infragistics.WebUI.Shared.Style.HasData( this.dayHeaderStyle )
				|| Infragistics.WebUI.Shared.Style.HasData( this.dayStyle )
				|| Infragistics.WebUI.Shared.Style.HasData( this.weekendDayStyle )
				|| Infragistics.WebUI.Shared.Style.HasData( this.todayDayStyle )
				|| Infragistics.WebUI.Shared.Style.HasData( this.selectedDayStyle )
				|| Infragistics.WebUI.Shared.Style.HasData( this.titleStyle )
				|| Infragistics.WebUI.Shared.Style.HasData( this.otherMonthDayStyle )
				|| Infragistics.WebUI.Shared.Style.HasData( this.dropDownStyle )
				|| Infragistics.WebUI.Shared.Style.HasData( this.footerStyle )
				|| Infragistics.WebUI.Shared.Style.HasData( this.nextPrevStyle )
				)
				return true;
			return false;
		}

		/// <summary>
		/// Resets all the properties and styles to default values.
		/// </summary>
		public void Reset()
		{
			this.Reset(true);
		}

		/// <summary>
		/// Resets all the properties, that affect appearance, and the styles to default values.
		/// </summary>
		public void ResetAppearance()
		{
			this.Reset(false);
		}

		/// <summary>
		/// all = true clears the whole bag. all = false removes only the single-letter keys "A"
		/// through "M" (cell padding and spacing up to ShowTitle). Dates, two-letter keys and the
		/// later single-letter keys stay. Styles are reset in both cases.
		/// </summary>
		private void Reset(bool all)
		{
			// nothing has been initialized, regardless of 'all' flag.
			if (this.viewState == null)
			{
				return;
			}

			if (all)
			{
				this.viewState.Clear();
			}
			else
			{
				// Only one-character keys are built here, so two-letter keys such as "A1" are
				// never matched by this loop.
				for (char ch = 'A'; ch <= 'M'; ch++)
				{
					string key = ch.ToString();
					if (this.viewState[key] != null)
						this.viewState.Remove(key);
				}
			} 
			// CalendarStyle is reset with the true flag, matching the true flag passed to HasData
			// for it elsewhere. The other styles use the plain overload.
			if(this.calendarStyle != null)
				this.calendarStyle.Reset(true);
			if(this.dayHeaderStyle != null)
				this.dayHeaderStyle.Reset();
			if(this.dayStyle != null)
				this.dayStyle.Reset();
			if(this.weekendDayStyle != null)
				this.weekendDayStyle.Reset();
			if(this.todayDayStyle != null)
				this.todayDayStyle.Reset();
			if(this.selectedDayStyle != null)
				this.selectedDayStyle.Reset();
			if(this.titleStyle != null)
				this.titleStyle.Reset();
			if(this.otherMonthDayStyle != null)
				this.otherMonthDayStyle.Reset();
			if(this.dropDownStyle != null)
				this.dropDownStyle.Reset();
			if(this.footerStyle != null)
				this.footerStyle.Reset();
			if(this.nextPrevStyle != null)
				this.nextPrevStyle.Reset();
		}

		/// <summary>
		/// Compares the date part only. Example: 2010-03-05 08:00 and 2010-03-05 17:30 are equal.
		/// </summary>
		internal static bool EqualDay(DateTime d1, DateTime d2)
		{
			return d1.Day == d2.Day && EqualMonth(d1, d2);
		}

		internal static bool EqualMonth(DateTime d1, DateTime d2)
		{
			return d1.Month == d2.Month && d1.Year == d2.Year;
		}

		/// <summary>
		/// True in the designer, before view state tracking starts, or with no calendar attached.
		/// In these states the date getters and setters skip run-time fallbacks such as today.
		/// </summary>
		internal bool IsDefault
		{
			get
			{
				return ! this.isTrackingViewState || this.calendar == null || this.calendar.IsDesign;
			}
		}

		/// <summary>
		/// The next and previous arrows are drawn as glyphs only when every navigation setting is
		/// still at its default: CustomText format, no font on NextPrevStyle, and the default arrow
		/// texts. The browser check runs last. It reads calendar.Client, so a calendar must be
		/// attached.
		/// </summary>
		internal bool IsWebdings
		{
			get
			{
				if (this.NextPrevFormat != NextPrevFormat.CustomText || this.NextPrevStyle.Font.Name.Length > 0 ||
					!this.NextMonthText.Equals(NextMonthTextDef) || !this.PrevMonthText.Equals(PrevMonthTextDef))
					return false;
				if (this.calendar.Client.IsMac)
					return false;
				// Firefox qualifies only below major version 2. Mac clients never qualify, because
				// they are checked first.
				if (this.calendar.Client.IsIE
					|| this.calendar.Client.IsNetscape
					|| ( this.calendar.Client.IsFirefox && this.calendar.Client.MajorVersion < 2 ))
					return true;
				return false;
			}
		}
	
		/// <summary>
		/// Notifies the designer that the "Layout" property changed after a Reset method alters
		/// state outside a normal property set.
		/// </summary>
		internal void UpdateDesigner()
		{
			Infragistics.WebUI.Shared.Style.UpdateDesigner(this.calendar, "Layout");
		}

		/// <summary>
		/// The new style follows the layout's current tracking state, so a style created after
		/// TrackViewState records changes without a separate call.
		/// </summary>
		private Infragistics.WebUI.Shared.Style CreateStyle()
		{
			Infragistics.WebUI.Shared.Style s = new Infragistics.WebUI.Shared.Style(isTrackingViewState);
			// Ties the style to the calendar's "Layout" property so edits to it refresh the
			// designer.
			s.SetDesignerOwner(this.calendar, "Layout");
			return s;
		}

		#region IStateManager

		/// <summary>
		/// Gets the state bag used to save the calendar layout.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden),
		Browsable(false)]
		protected StateBag ViewState
		{
			// The bag is created on first use. If tracking has already begun, the new bag starts
			// tracking at once so the values written to it are saved.
			get
			{
				if(viewState == null)
				{
					// Keys are compared case-sensitively, and a one-letter key such as "A" is a
					// different entry from a two-letter key such as "A1".
					viewState = new StateBag(false);

					if(isTrackingViewState)
						((IStateManager)viewState).TrackViewState();
				}

				return viewState;
			}
		}

		bool IStateManager.IsTrackingViewState
		{
			get
			{
				return isTrackingViewState;
			}
		}

		/// <summary>
		/// Accepts both shapes that SaveViewState produces: a single non-array value goes straight
		/// to the property bag, and an object array is read by position. A null saved state loads
		/// nothing.
		/// </summary>
		void IStateManager.LoadViewState(object savedState)
		{
			if(!(savedState is object[]))
			{
				if(savedState != null)
					((IStateManager)ViewState).LoadViewState(savedState);

				return;
			}

			object[] states = (object[])savedState;

			object state;
			int nextState = 0;			

			// Every slot is checked against the array length because SaveViewState drops trailing
			// null slots, so a shorter array is normal. A null slot leaves that style untouched.
			if(states.Length > 0 && (state = states[nextState]) != null)
				((IStateManager)ViewState).LoadViewState(state);
			nextState++;

			// The style is reached through its property, not its field, so it is created on demand
			// before its state is loaded.
			if(states.Length > 1 && (state = states[nextState]) != null)
				((IStateManager)CalendarStyle).LoadViewState(state);
			nextState++;

			if(states.Length > 2 && (state = states[nextState]) != null)
				((IStateManager)DayHeaderStyle).LoadViewState(state);
			nextState++;

			if(states.Length > 3 && (state = states[nextState]) != null)
				((IStateManager)DayStyle).LoadViewState(state);
			nextState++;
			
			if(states.Length > 4 && (state = states[nextState]) != null)
				((IStateManager)NextPrevStyle).LoadViewState(state);
			nextState++;			

			if(states.Length > 5 && (state = states[nextState]) != null)
				((IStateManager)SelectedDayStyle).LoadViewState(state);
			nextState++;	

			if(states.Length > 6 && (state = states[nextState]) != null)
				((IStateManager)TitleStyle).LoadViewState(state);
			nextState++;

			if(states.Length > 7 && (state = states[nextState]) != null)
				((IStateManager)TodayDayStyle).LoadViewState(state);
			nextState++;			
			
			if(states.Length > 8 && (state = states[nextState]) != null)
				((IStateManager)WeekendDayStyle).LoadViewState(state);
			nextState++;		
		
			if(states.Length > 9  && (state = states[nextState]) != null)
				((IStateManager)FooterStyle).LoadViewState(state);
			nextState++;	

			if(states.Length > 10 && (state = states[nextState]) != null)
				((IStateManager)DropDownStyle).LoadViewState(state);
			nextState++;	

			if(states.Length > 11 && (state = states[nextState]) != null)
				((IStateManager)OtherMonthDayStyle).LoadViewState(state);
			nextState++;
		}

		/// <summary>
		/// Packs the bag and the styles into a fixed twelve-slot order that LoadViewState reads
		/// back by position. Adding, removing or reordering a slot here needs the same change
		/// there, or state from one request loads into the wrong style on the next. WeekNumberStyle
		/// has no slot, so it is not carried between requests by this method.
		/// </summary>
		object IStateManager.SaveViewState()
		{
			object[] state = new object[12];
			int nextState = 0;

			state[nextState++] = viewState == null ? null : ((IStateManager)viewState).SaveViewState();
			state[nextState++] = calendarStyle == null ? null : ((IStateManager)calendarStyle).SaveViewState();
			state[nextState++] = dayHeaderStyle == null ? null : ((IStateManager)dayHeaderStyle).SaveViewState();
			state[nextState++] = dayStyle == null ? null : ((IStateManager)dayStyle).SaveViewState();
			state[nextState++] = nextPrevStyle == null ? null : ((IStateManager)nextPrevStyle).SaveViewState();
			state[nextState++] = selectedDayStyle == null ? null : ((IStateManager)selectedDayStyle).SaveViewState();
			state[nextState++] = titleStyle == null ? null : ((IStateManager)titleStyle).SaveViewState();
			state[nextState++] = todayDayStyle == null ? null : ((IStateManager)todayDayStyle).SaveViewState();
			state[nextState++] = weekendDayStyle == null ? null : ((IStateManager)weekendDayStyle).SaveViewState();
			state[nextState++] = footerStyle == null ? null : ((IStateManager)footerStyle).SaveViewState();
			state[nextState++] = dropDownStyle == null ? null : ((IStateManager)dropDownStyle).SaveViewState();
			state[nextState++] = otherMonthDayStyle == null ? null : ((IStateManager)otherMonthDayStyle).SaveViewState();

			// Walks back from slot 11 to find the last non-null slot, so trailing empty slots are
			// not written to the page. If every slot is null the loop ends with nextState at -1.
			while(nextState-- > 0)
				if(state[nextState] != null)
					break;

			// If only slot 0 holds data, or nothing does, the bare bag state (or null) is returned
			// instead of an array. LoadViewState tells this form apart from the array form only by
			// checking whether the value is an object array.
			if(nextState <= 0)
				return state[0];

			// Copies slots 0 through the last non-null slot. For example, if only the bag (slot 0)
			// and DayStyle (slot 3) have state, nextState stops at 3 and the result has 4 entries,
			// with nulls at 1 and 2.
			object[] retVal = new object[nextState += 1];

			while(nextState-- > 0)
				retVal[nextState] = state[nextState];

			return retVal;
		}

		/// <summary>
		/// The flag is set first so the bag and any style created later start tracking through the
		/// ViewState getter and CreateStyle.
		/// </summary>
		void IStateManager.TrackViewState()
		{
			this.isTrackingViewState = true;

			// With no bag yet, the ViewState getter creates and tracks it later. Any style
			// created after this call is still built with tracking on by CreateStyle.
			if(viewState != null)
				((IStateManager)viewState).TrackViewState();

			if(calendarStyle != null)
				((IStateManager)calendarStyle).TrackViewState();

			if(this.dayHeaderStyle != null)
				((IStateManager)DayHeaderStyle).TrackViewState();

			if(this.dayStyle != null)
				((IStateManager)DayStyle).TrackViewState();
			
			if(this.nextPrevStyle != null)
				((IStateManager)this.NextPrevStyle).TrackViewState();
			
			if(this.otherMonthDayStyle != null)
				((IStateManager)this.OtherMonthDayStyle).TrackViewState();

			if(this.selectedDayStyle != null)
				((IStateManager)this.selectedDayStyle).TrackViewState();

			if(this.titleStyle != null)
				((IStateManager)TitleStyle).TrackViewState();

			if(this.todayDayStyle != null)
				((IStateManager)TodayDayStyle).TrackViewState();			

			if(this.weekendDayStyle != null)
				((IStateManager)WeekendDayStyle).TrackViewState();

			if(this.footerStyle != null)
				((IStateManager)footerStyle).TrackViewState();

			if(this.dropDownStyle != null)
				((IStateManager)dropDownStyle).TrackViewState();
		}

		#endregion IStateManager
		}
	}
