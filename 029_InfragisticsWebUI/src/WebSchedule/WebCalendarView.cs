/*
 * Renders a month calendar for a schedule, taking its active day, time zone and current time from
 * a WebScheduleInfo object. Simple settings live in ViewState under short keys, and each style is
 * a lazily created sub-object keyed by a string id that CreateSubObject maps back to its property.
 * Drawing is done by the WebCalendarViewRenderer that CreateRenderer supplies. RenderContents
 * registers the client script and post data field before drawing, outside design mode, while
 * Render answers callback requests with styles, HTML or JSON. GetValidatedDay clamps the active
 * day into MinDate and MaxDate, and SetFrameInterval derives from it the date span the view
 * covers. An optional footer template is instantiated as child controls, which the FindControl
 * override searches by lowercased id.
 */
using System;
using System.ComponentModel;
using System.Globalization;
using System.Drawing;
using System.IO;
using System.Resources;
using System.Security.Permissions;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Infragistics.WebUI.Shared;
using Infragistics.WebUI.WebSchedule;

namespace Infragistics.WebUI.WebSchedule
{
	using Style = Infragistics.WebUI.Shared.Style;

	/// <summary>
	/// The class implements INamingContainer, so child controls built from the footer template get
	/// IDs scoped under this control, and ISmartCallbackRender through the Render method near the
	/// end of the class.
	/// </summary>
	[UltraLicense("WebCalendarView")]
	[Designer("Infragistics.WebUI.WebSchedule.Design.WebCalendarViewDesigner,Pelvalio.WebUI.WebSchedule.v8.3.Design, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb")]
	[ToolboxData("<{0}:WebCalendarView runat=server></{0}:WebCalendarView>")]
	[LicenseProvider(typeof(UltraLicenseProvider))]
	[DefaultProperty("WebScheduleInfoID")]
	public class WebCalendarView : Infragistics.WebUI.WebSchedule.WebScheduleViewBase, INamingContainer, ISmartCallbackRender
	{
		/// <summary>
		/// The constructor copies this value into the base field, and it is also the DefaultValue
		/// attribute of JavaScriptFileName, so the designer default and the runtime default stay
		/// the same.
		/// </summary>
		private const string DefaultJavaScriptFileName = "";

		/// <summary>
		/// The constructor copies this value into the base field, and the StyleSheetFileName getter
		/// returns it whenever the base value is null.
		/// </summary>
		private const string DefaultStyleSheetFileName = "";

		/// <summary>
		/// Returned by ControlPrefix.
		/// </summary>
		private const string StylePrefix = "igcv_";

		/// <summary>
		/// These ViewState keys are read and written by the property getters and setters below.
		/// Each key must differ from every other key this control stores, or two properties would
		/// overwrite each other's value.
		/// </summary>
		private const string CellPaddingID = "A";
		private const string CellSpacingID = "B";
		private const string DayNameFormatID = "C";
		private const string MonthDropDownVisibleID = "G";
		private const string YearDropDownVisibleID = "H";
		private const string FooterVisibleID = "K";
		private const string FooterFormatID = "S";
		private const string DayNamesVisibilityID = "V";
		private const string MaxDateID = "W";
		private const string MinDateID = "X";
		private const string DropDownYearsNumberID = "B1";
		private const string ChangeMonthToDateClickedID = "C1";
		private const string MonthSelectorWidthID = "D1";
		private const string YearSelectorWidthID = "E1";
		private const string BorderCollapseID = "F1";

		/// <summary>
		/// The format used by GetInternalFooterText when no localized default is found; {0:d} is
		/// the short date pattern of the resolved culture, applied to the schedule's current time.
		/// </summary>
		private const string DefaultFooterFormat = "Today: {0:d}";
		/// <summary>
		/// Per the DropDownYearsNumber summary, a visible year Y gives a year list from Y-20 to
		/// Y+20.
		/// </summary>
		private const int DefaultDropDownYearsNumber = 20;
		private const int DefaultCellSpacing = 0;
		/// <summary>
		/// These defaults also appear in the DefaultValue attributes of CellPadding and
		/// CellSpacing, so the designer leaves matching values out of the markup.
		/// </summary>
		private const int DefaultCellPadding = 2;
		private const bool DefaultFooterVisible = true;
		private const bool DefaultYearDropDownVisible = true;
		private const bool DefaultMonthDropDownVisible = true;
		private const bool DefaultChangeMonthToDateClicked = false;
		private const bool DefaultBorderCollapse = true;
		private const DayNameFormat DefaultDayNameFormat = DayNameFormat.Short;
		/// <summary>
		/// Returned by the DayNamesVisibility getter whenever ViewState holds no value of that enum
		/// type under its key.
		/// </summary>
		private const DayNamesVisibility DefaultDayNamesVisibility = Infragistics.WebUI.WebSchedule.DayNamesVisibility.AllDays;

		/// <summary>
		/// Each style id has three uses: the sub-object key for GetSubObject and SetSubObject, the
		/// style name passed to InitializeStyle, and a match in CreateSubObject. A new style needs
		/// all three to persist and pick up styling defaults.
		/// </summary>
		private const string DayHeaderStyleId = "DayHeaderStyle";
		private const string DayStyleId = "DayStyle";
		private const string OtherMonthDayStyleId = "OtherMonthDayStyle";
		private const string ActiveDayStyleId = "ActiveDayStyle";
		private const string CaptionHeaderStyleId = "CaptionHeaderStyle";
		private const string TodayDayStyleId = "TodayDayStyle";
		private const string WeekendDayStyleId = "WeekendDayStyle";
		private const string FooterStyleId = "FooterStyle";
		private const string DropDownStyleId = "DropDownStyle";
		private const string ActivityDayStyleId = "ActivityDayStyle";
		
		#region Vars
		
		/// <summary>
		/// Set only through FooterTemplate. CreateChildControls instantiates it into this control.
		/// </summary>
		ITemplate footerTemplate = null;

		/// <summary>
		/// Today is local midnight, and converting it to UTC before taking the date can move it a
		/// day. For example, at UTC+2, local midnight is 22:00 UTC of the day before, so the
		/// previous date is kept.
		/// </summary>
		internal System.DateTime visibleMonth = DateTime.Today.ToUniversalTime().Date;
		/// <summary>
		/// GetValidatedDay writes this. It holds the converted active day when that day is inside
		/// MinDate and MaxDate, and DateTime.MinValue after a clamp.
		/// </summary>
		internal System.DateTime activeDay = DateTime.MinValue;

		/// <summary>
		/// Backs ActivityDays. It is null until a value is assigned.
		/// </summary>
		internal System.Collections.IList	activityDays = null;
		internal System.DayOfWeek			firstDayOfWeek = DayOfWeek.Sunday;
		#endregion

		#region Constructors
		/// <summary>
		/// Fills in the base fields that name this control's client script registration key, its
		/// script file, the embedded script resource and its app-styling entry.
		/// </summary>
		public WebCalendarView() : base()
		{
			this.clientScriptRegisterKey = "ig_webcalendarview";
			this.defaultJavaScriptFileName = DefaultJavaScriptFileName;
			this.defaultStyleSheetFileName = DefaultStyleSheetFileName;
			this.styleInfoName = Shared.AppStyling.StyleInfoNames.WebCalendarView;
			this.javaScriptFile = "ig_webcalendarview.js";
			this.resourceJavaScript = "Infragistics.WebUI.WebSchedule.js.ig_webcalendarview.js";
		}
		#endregion

		// Helper method to instantiate the style
		//
		#region CreateControlStyle
		/// <summary>
		/// Returns the style with settings to emulate legacy behavior.
		/// </summary>
		/// <returns>BackStyle with backColor set and a border</returns>
		protected override System.Web.UI.WebControls.Style CreateControlStyle()
		{
			
			// Passing IsTrackingViewState gives the new style the same view-state tracking state
			// as the control that owns it.
			Style controlStyle = new Style( base.IsTrackingViewState );
		
			// Support for UltraAppStyling
			//
			this.InitializeStyle( "CalendarViewFrame", controlStyle );

			// The "CalendarViewFrame" id is the same one InitializeStyles applies to ControlStyle
			// in design mode, so both paths give the frame the same defaults.
			return controlStyle;
		}
		#endregion CreateControlStyle

		/// <summary>
		/// When overridden in a derived class, raises the PreRender event and optionally performs processing that is common to all derived server controls.
		/// </summary>
		/// <param name="e"></param>
		protected override void OnPreRender(EventArgs e)
		{
			// The counter is incremented before the callback check, so it counts this control on
			// callbacks and on normal requests alike.
			WebScheduleInfo._scriptManagerCountrolCount ++;
			// During a callback the base pre-render is skipped entirely. Callback output instead
			// comes from Render.
			if (this.WebScheduleInfo.IsCallBack)
				return;

			// Reached only on requests that are not callbacks.
			base.OnPreRender(e);
		}

		protected override Infragistics.WebUI.WebControls.SmartRenderer CreateRenderer()
		{
			// RenderContents and Render both cast the renderer to WebCalendarViewRenderer, so
			// returning any other type here would make those casts throw InvalidCastException.
			return new WebCalendarViewRenderer(this, this.WebAgent);
		}

		#region methods
		/// <summary>
		/// EnsureRenderer must run first, because every later step dereferences this.renderer.
		/// </summary>
		protected override void RenderContents(HtmlTextWriter writer)
		{
			EnsureRenderer();
			// If we're not in design mode
			//
			if (!this.IsDesignMode)
			{
				// The control script and the post data field are written ahead of the calendar
				// markup, and only on a live page. In the designer, the renderer is just
				// initialized and the grid is drawn without script.
				this.WebScheduleInfo.RegisterScriptBlock(this.renderer.RenderControlScript("Calendar").ToString(), false, writer);

				this.renderer.RenderPostDataField(writer);
			}
			else
			{
				((WebCalendarViewRenderer)this.renderer).InitMembers();
			}

			this.renderer.RenderContents(writer);
		}

		/// <summary>
		/// The span starts seven days before the first of the active month and ends 42 days after
		/// that first. For example, an active day of June 15 gives June 1, so the span runs from
		/// May 25 to July 13, enough to cover six full weeks plus the week before. Because
		/// GetValidatedDay is called, this also refreshes the activeDay field. The method always
		/// returns true.
		/// </summary>
		protected override bool SetFrameInterval(FrameInterval frameInterval)
		{
			System.DateTime activeDay = GetValidatedDay();
			System.DateTime tmpFirst = new System.DateTime(activeDay.Year, activeDay.Month, 1);

			frameInterval.StartDate = new SmartDate(tmpFirst.AddDays(-7));
			frameInterval.EndDate = new SmartDate(tmpFirst.AddDays(42));

			return true;
		}

		internal System.DateTime GetValidatedDay()
		{
			// The chained assignment stores the converted day in the field before any clamping.
			// The comparisons below include the time of day, because CompareTo compares ticks.
			System.DateTime activeDay = this.activeDay = this.WebScheduleInfo.ConvertUtcToTimeZoneTime(this.WebScheduleInfo.ActiveDayUtc).Value;
			System.DateTime minDate = this.MinDate;
			// A MinDate of DateTime.MinValue means no lower bound. Otherwise an earlier day is
			// raised to MinDate. For example, with MinDate on the 10th and an active day on the
			// 5th, the method returns the 10th.
			if (!minDate.Equals(System.DateTime.MinValue) && activeDay.CompareTo(minDate) < 0)
			{
				activeDay = minDate;
				// After a clamp the field is reset to MinValue, while the returned value is the
				// bound. The field therefore holds a real day only when the active day was in
				// range.
				this.activeDay = DateTime.MinValue;
			}

			System.DateTime maxDate = this.MaxDate;
			// A MaxDate of either MinValue or MaxValue counts as no upper bound, so only a date
			// set explicitly in between clamps the day.
			if (!maxDate.Equals(System.DateTime.MinValue) && !maxDate.Equals(System.DateTime.MaxValue) && activeDay.CompareTo(maxDate) > 0)
			{
				activeDay = maxDate;
				this.activeDay = DateTime.MinValue;
			}

			return activeDay;
		}

		internal string htmlID 
		{
			get
			{
				// Returns ClientID, so the id includes the prefixes of every naming container
				// above this control.
				return this.ClientID;
			}
		}

		public override System.Web.UI.ControlCollection Controls 
		{
			get 
			{
				// Reading Controls forces CreateChildControls to run the first time, so the footer
				// template is instantiated before anyone enumerates or adds children.
				EnsureChildControls();
				return base.Controls;
			}
		}

		protected override void CreateChildControls()
		{
			// With no template set, nothing is cleared, so any children already present stay in
			// place.
			ITemplate footerTemplate = this.FooterTemplate;
			if (footerTemplate != null)
			{
				// Existing children are cleared first, so calling this again, as DataBind does,
				// replaces the footer content instead of adding a second copy.
				this.Controls.Clear();
				try
				{
					footerTemplate.InstantiateIn(this);
				}
					// in the case where the NamingContainer HasControls() == false, a NRE is thrown
					// in the TemplatedControl implementation 
					//
				catch (System.NullReferenceException) {}
			}
		}

		public override void DataBind()
		{
			// The children are rebuilt unconditionally and then marked as created, so a later
			// EnsureChildControls does not build them again. The base DataBind then binds the
			// fresh template instance.
			this.CreateChildControls();
			// Without this flag, the next access to Controls would run CreateChildControls again
			// and discard the controls just bound.
			this.ChildControlsCreated = true;
			base.DataBind();
		}

		protected override void OnDataBinding(EventArgs e)
		{
			// Makes sure the template's controls exist before the base raises DataBinding, so
			// binding expressions inside them are evaluated.
			EnsureChildControls();
			base.OnDataBinding(e);
		}

		public override Control FindControl(string id)
		{
			// A null or empty id finds nothing, instead of matching every control that has no ID.
			if (id == null || id.Length == 0)
				return null;
			EnsureChildControls();
            // The search starts at this control with doTest false, so the calendar itself is never
            // returned, only its descendants. Lowercasing the id here, and each control ID in the
            // helper, makes the match ignore case.
            return FindControl(this, id.ToLower(), false);
		}

		// Implemented a FindControl method to search downward through 
		// the control hierarchy
		//
		static private Control FindControl(Control cc, string id, bool doTest)
		{
			// doTest is false only for the root of the search. Every recursive call passes true.
			if (doTest)
			{
				string cid = cc.ID;
				// A control without an ID is not matched itself, but its children are still
				// searched.
				if (cid != null)
				{
					cid = cid.ToLower();

					// Either the whole id matches, or it ends with a colon followed by the
					// control's ID. For example, "footer:label1" matches a descendant whose ID is
					// "Label1".
					if (id.Equals(cid) || id.EndsWith(":" + cid))
						return cc;
				}
			}
				
			// The search is depth-first in child order, and the first match is returned, so among
			// controls with the same ID the earliest one in the tree wins.
			if ( cc.HasControls())
			{
				foreach (Control c in cc.Controls)
				{
					Control result = FindControl(c, id, true);

					if (result != null)
						return result;
				}
			}

			return null;
		}
		#endregion

		#region Styles

		/// <summary>
		/// Apply style information to all style collections
		/// </summary>
		protected override void InitializeStyles()
		{
			// If AppStyling isn't enabled resolved and we're in the design-mode, then apply 
			// initial style information to the subobjects. Otherwise that is already done
			// by ApplyStyleSheetDefaults.
			// 
			if ( ! this.WebAgent.EnableAppStylingResolved && this.WebAgent.IsDesignMode )
			{
				// Changed the style id to CalendarViewFrame from CalendarView so that we can
				// preserve the legacy behavior of bacground-color and border showing up.
				//
				this.InitializeStyle( "CalendarViewFrame", this.ControlStyle as Infragistics.WebUI.Shared.Style );

				this.InitializeStyle(CaptionHeaderStyleId, this.CaptionHeaderStyle);
				this.InitializeStyle(DayHeaderStyleId, this.DayHeaderStyle);
				this.InitializeStyle(DayStyleId, this.DayStyle);
				this.InitializeStyle(OtherMonthDayStyleId, this.OtherMonthDayStyle);
				this.InitializeStyle(ActiveDayStyleId, this.ActiveDayStyle);
				this.InitializeStyle(TodayDayStyleId, this.TodayDayStyle);
				this.InitializeStyle(WeekendDayStyleId, this.WeekendDayStyle);
				this.InitializeStyle(FooterStyleId, this.FooterStyle);
				this.InitializeStyle(DropDownStyleId, this.DropDownStyle);
				this.InitializeStyle(ActivityDayStyleId, this.ActivityDayStyle);
			}
			
			// The base call runs in both cases, after any design-mode defaults have been applied
			// to the sub-object styles above.
			base.InitializeStyles();
		}

		/// <summary>
		/// Determines the name of the css stylesheet (.css) used to define the style characteristics of the control.
		/// </summary>
		[DefaultValue(DefaultStyleSheetFileName)]
		public override string StyleSheetFileName
		{
			get 
			{
				// Only null is replaced by the default. An empty string set by the page is
				// returned as set.
				string styleSheetFileName = base.StyleSheetFileName;
				if (styleSheetFileName == null)
					styleSheetFileName = DefaultStyleSheetFileName;

				return styleSheetFileName;
			}
			set
			{
				base.StyleSheetFileName = value;
			}
		}

		/// <summary>
		/// Name of the client-side scripts file (.js) to include on the web page that implements the client side behavior of the control.
		/// </summary>
		[DefaultValue(DefaultJavaScriptFileName)]
		public override string JavaScriptFileName
		{
			get 
			{
				// The override adds only the DefaultValue attribute. Both accessors defer to the
				// base.
				return base.JavaScriptFileName;
			}
			set
			{
				base.JavaScriptFileName = value;
			}
		}
		#endregion

		#region Template Related Properties

		#region PersistenceMode, DefaultValue("") 
		// If persistence mode is not attribute then the serialization mechanism is incapable
		// of determining if the Template is been set to null (or the default value) and is 
		// dropping the call all together. This is an issue with UIType editors setting values
		// to the default values if those values are already not set.
		//
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DefaultValue(null)]
		#endregion 
		[Browsable(false)]
		[TemplateContainer(typeof(Infragistics.WebUI.WebSchedule.WebCalendarView))]
		public ITemplate FooterTemplate 
		{
			get 
			{
				// Setting the template does not rebuild the children. If they were already
				// created, the new template appears only after DataBind, or another direct call to
				// CreateChildControls.
				return this.footerTemplate;
			}
			set 
			{
				this.footerTemplate = value;
			}
		}

		#endregion Template Related Properties

		#region Behavior

		#region MaxDate, MinDate
		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WebCalendarView_MaxDate")]
		[DefaultValue(typeof(System.DateTime), "")]
		public System.DateTime MaxDate
		{
			get 
			{
				// MaxDate and MinDate are written straight to ViewState. The getter returns
				// DateTime.MinValue when the key is missing or holds any other type, and
				// GetValidatedDay treats that value as unset.
				object obj = this.ViewState[MaxDateID];
				return obj is System.DateTime ? (System.DateTime)obj : System.DateTime.MinValue;
			}
			set {
				this.ViewState[MaxDateID] = value;
			}
		}

		[LocalizedCategory("LC_Behavior")]
		[LocalizedDescription("LD_WebCalendarView_MinDate")]
		[DefaultValue(typeof(System.DateTime), "")]
		public System.DateTime MinDate 
		{
			get 
			{
				// Returns DateTime.MinValue when nothing is stored, which GetValidatedDay reads as
				// having no lower bound.
				object obj = this.ViewState[MinDateID];
				return obj is System.DateTime ? (System.DateTime)obj : System.DateTime.MinValue;
			}
			set {
				this.ViewState[MinDateID] = value;
			}
		}
		#endregion MaxDate, MinDate

		#region CellSpacing
		/// <summary>
		/// Returns or sets the value of the cell spacing.
		/// </summary>
		[DefaultValue(DefaultCellSpacing)]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_WebCalendarView_CellSpacing")]
		public int CellSpacing 
		{
			get 
			{
				// GetValue supplies the default constant when nothing has been stored under the
				// key. The same pattern backs every int and bool setting below.
				return this.GetValue(CellSpacingID, DefaultCellSpacing);
			}
			set 
			{
				this.SetValue(CellSpacingID, value);
			}
		}
		#endregion CellSpacing

		#region CellPadding
		/// <summary>
		/// Returns or sets the value of the cell padding.
		/// </summary>
		[LocalizedDescription("LD_WebCalendarView_CellPadding")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(DefaultCellPadding)]
		public int CellPadding 
		{
			get 
			{
				return this.GetValue(CellPaddingID, DefaultCellPadding);
			}
			set 
			{
				this.SetValue(CellPaddingID, value);
			}
		}
		#endregion CellPadding

		#region DropDownYearsNumber
		/// <summary>
		/// Gets or sets a numbers of year shown in the Year drop-down.
		/// Year field show values from CurMonthYear-DropDownYearsNumber to CurMonthYear+DropDownYearsNumber where 
		/// CurMonthYear is the year portion of the VisibleMonth.
		/// </summary>
		[DefaultValue(DefaultDropDownYearsNumber)]         
		[LocalizedDescription("LD_WebCalendarView_DropDownYearsNumber")]
		[LocalizedCategory("LC_Behavior")]
		public int DropDownYearsNumber 
		{
			get 
			{ 
				// No range check is made here, so zero or negative values are stored as given.
				return this.GetValue(DropDownYearsNumberID, DefaultDropDownYearsNumber); 
			}
			set 
			{
				this.SetValue(DropDownYearsNumberID, value);
			}
		}
		#endregion DropDownYearsNumber

		#region FooterFormat
		/// <summary>
		/// There is no DefaultValue attribute, because the default is looked up from resources at
		/// run time. ShouldSerializeFooterFormat and ResetFooterFormat take its place.
		/// </summary>
		[LocalizedDescription("LD_WebCalendarView_FooterFormat")]
		[LocalizedCategory("LC_Appearance")]
		public string FooterFormat 
		{
			get 
			{
				return this.GetValue(FooterFormatID, this.FooterFormatDefault);
			}
			set 
			{
				this.SetValue(FooterFormatID, value);
			}
		}
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeFooterFormat()
		{
			// The format is persisted to markup only when it differs from the default for the
			// current resources.
			return !this.FooterFormat.Equals(this.FooterFormatDefault);
		}
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetFooterFormat()
		{
			this.FooterFormat = this.FooterFormatDefault;
		}
		private string FooterFormatDefault
		{
			get
			{
				string formatValue = string.Empty;
				try
				{
					// Only a missing resource is caught. Any other exception from the lookup
					// propagates to the caller.
					formatValue = SR.GetString("LD_WebCalendarView_FooterFormat_Default");
				}
				catch (MissingManifestResourceException) {}
				// A null or empty resource string falls back to the built-in "Today: {0:d}"
				// format.
				if (formatValue != null && formatValue.Length > 0)
					return formatValue;
				return WebCalendarView.DefaultFooterFormat;
			}
		}
		#endregion FooterFormat

		#region MonthDropDownVisible
		[LocalizedDescription("LD_WebCalendarView_MonthDropDownVisible")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(DefaultMonthDropDownVisible)]
		public bool MonthDropDownVisible 
		{
			get 
			{
				// Reads the stored flag, or true when nothing has been set.
				return this.GetValue(MonthDropDownVisibleID, DefaultMonthDropDownVisible);
			}
			set 
			{
				this.SetValue(MonthDropDownVisibleID, value);
			}
		}
		#endregion MonthDropDownVisible

		#region YearDropDownVisible
		[LocalizedDescription("LD_WebCalendarView_YearDropDownVisible")]
		[DefaultValue(DefaultYearDropDownVisible)]
		[LocalizedCategory("LC_Appearance")]
		public bool YearDropDownVisible 
		{
			get 
			{
				// Reads the stored flag, or true when nothing has been set.
				return this.GetValue(YearDropDownVisibleID, DefaultYearDropDownVisible);
			}
			set 
			{
				this.SetValue(YearDropDownVisibleID, value);
			}
		}
		#endregion YearDropDownVisible

		#region FooterVisible
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(DefaultFooterVisible)]
		[LocalizedDescription("LD_WebCalendarView_FooterVisible")]
		public bool FooterVisible 
		{
			get 
			{
				// Reads the stored flag, or true when nothing has been set.
				return this.GetValue(FooterVisibleID, DefaultFooterVisible);
			}
			set 
			{
				this.SetValue(FooterVisibleID, value);
			}
		}
		#endregion FooterVisible

		#region ChangeMonthToDateClicked
		/// <summary>
		/// Gets or sets a boolean value indicating whether the visible month 
		/// will change to the date clicked month. If the month of the day clicked or tapped is
		/// not visible, then it will get changed to it.
		/// </summary>
		[LocalizedCategory("LC_Behavior")]
		[DefaultValue(DefaultChangeMonthToDateClicked)]
		[LocalizedDescription("LD_WebCalendarView_ChangeMonthToDateClicked")]
		public bool ChangeMonthToDateClicked 
		{
			get 
			{
				// Reads the stored flag, or false when nothing has been set.
				return this.GetValue(ChangeMonthToDateClickedID, DefaultChangeMonthToDateClicked);
			}
			set 
			{
				this.SetValue(ChangeMonthToDateClickedID, value);
			}
		}
		#endregion ChangeMonthToDateClicked

		#region BorderCollapse
		/// <summary>
		/// Gets or sets a value that indicates whether CSS border-collapse property should be 
		/// used in lien of cell spacing property. If BorderCollapse is collapse then the 
		/// CellPadding and CellSpacing properties are ignored.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(DefaultBorderCollapse)]
		[LocalizedDescription("LD_WebCalendarView_BorderCollapse")] 
		public bool BorderCollapse
		{
			get
			{
				// Reads the stored flag, or true when nothing has been set.
				return this.GetValue( BorderCollapseID, DefaultBorderCollapse );
			}
			set 
			{
				this.SetValue( BorderCollapseID, value );
			}
		}
		#endregion BorderCollapse

		#region DayNameFormat
		[LocalizedDescription("LD_WebCalendarView_DayNameFormat")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(DefaultDayNameFormat)]
		public DayNameFormat DayNameFormat 
		{
			get 
			{
				// The getter reads ViewState directly and accepts only a DayNameFormat value under
				// the key. Anything else yields Short.
				object obj = this.ViewState[DayNameFormatID];
				return obj is DayNameFormat ? (DayNameFormat)obj : DefaultDayNameFormat;
			}
			set {
				this.SetValue(DayNameFormatID, value);
			}
		}
		#endregion DayNameFormat

		#region DayNamesVisibility
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(DefaultDayNamesVisibility)]
		[LocalizedDescription("LD_WebCalendarView_DayNamesVisibility")]
		public DayNamesVisibility DayNamesVisibility 
		{
			get 
			{
				// Returns AllDays unless ViewState holds a DayNamesVisibility value under the key.
				object obj = this.ViewState[DayNamesVisibilityID];
				return obj is DayNamesVisibility ? (DayNamesVisibility)obj : DefaultDayNamesVisibility;
			}
			set {
				this.SetValue(DayNamesVisibilityID, value);
			}
		}
		#endregion DayNamesVisibility

		#region MonthSelectorWidth
		[LocalizedDescription("LD_WebCalendarView_MonthSelectorWidth")]
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(typeof(Unit), "")]
		public Unit MonthSelectorWidth 
		{
			get 
			{
				// Returns Unit.Empty when no width has been stored.
				object obj = this.ViewState[MonthSelectorWidthID];
				return obj is Unit ? (Unit)obj : Unit.Empty;
			}
			set 
			{
				this.SetValue(MonthSelectorWidthID, value);
			}
		}
		#endregion MonthSelectorWidth

		#region YearSelectorWidth
		/// <summary>
		/// Returns or sets the width of the year selector drop-down.
		/// </summary>
		[DefaultValue(typeof(Unit), "")]
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_WebCalendarView_YearSelectorWidth")]
		public Unit YearSelectorWidth 
		{
			get 
			{
				// Returns Unit.Empty when no width has been stored.
				object obj = this.ViewState[YearSelectorWidthID];
				return obj is Unit ? (Unit)obj : Unit.Empty;
			}
			set 
			{
				this.SetValue(YearSelectorWidthID, value);
			}
		}
		#endregion YearSelectorWidth

		
		#region Obsolete appointment related properties
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		[ Browsable( false ) ]
		public override string AccessKey 
		{
			// Kept only to hide the inherited property from the designer and IntelliSense. Both
			// accessors defer to the base.
			get { return base.AccessKey; }
			set { base.AccessKey = value; }
		}

		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		[ Browsable( false ) ]
		public override Style AppointmentStyle 
		{
			// Overridden only to hide the inherited style. The value still comes from the base.
			get { return base.AppointmentStyle; }
		}

		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		[ Browsable( false ) ]
		public override Style SelectedAppointmentStyle
		{
			// Overridden only to hide the inherited style. The value still comes from the base.
			get { return base.SelectedAppointmentStyle; } 
		}
		#endregion Obsolete appointment related properties
		#endregion Behavior

		#region Styles

		#region DayHeaderStyle
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_WebCalendarView_DayHeaderStyle")]
		[LocalizedCategory("LC_Appearance")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Style DayHeaderStyle 
		{
			get 
			{
				// The style is created on first read and then reused. InitializeStyle runs before
				// SetSubObject, so the stored instance already carries its styling defaults.
				Style style = this.GetSubObject(DayHeaderStyleId) as Style;

				if ( null == style )
				{
					style = new Infragistics.WebUI.Shared.Style();
					this.InitializeStyle(DayHeaderStyleId, style );
					this.SetSubObject( DayHeaderStyleId, style );
				}

				return style;
			}
		}
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeDayHeaderStyle()
		{
			// Uses GetSubObject directly instead of the property, so checking serialization never
			// creates a style that was not there.
			return Style.HasData( this.GetSubObject(DayHeaderStyleId) as Style );
		}
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetDayHeaderStyle()
		{
			Style o = this.GetSubObject(DayHeaderStyleId) as Style;
			// A style that was never created has nothing to reset. Otherwise the style is reset
			// and the designer is told the sub-object changed.
			if( null == o )
				return;

			o.Reset();

			this.UpdateDesigner(DayHeaderStyleId);
		}

		#endregion DayHeaderStyle

		#region DayStyle
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_WebCalendarView_DayStyle")]
		[LocalizedCategory("LC_Appearance")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Style DayStyle 
		{
			get 
			{
				// Lazily created and initialized exactly as DayHeaderStyle is.
				Style style = this.GetSubObject(DayStyleId) as Style;

				if ( null == style )
				{
					style = new Infragistics.WebUI.Shared.Style();
					this.InitializeStyle(DayStyleId, style );
					this.SetSubObject( DayStyleId, style );
				}

				return style;
			}
		}
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeDayStyle()
		{
			// Checks the stored sub-object without creating it.
			return Style.HasData( this.GetSubObject(DayStyleId) as Style );
		}
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetDayStyle()
		{
			// Does nothing when the style was never created.
			Style o = this.GetSubObject(DayStyleId) as Style;
			if( null == o )
				return;

			o.Reset();

			this.UpdateDesigner(DayStyleId);
		}
		#endregion DayStyle

		#region OtherMonthDayStyle
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_WebCalendarView_OtherMonthDayStyle")]
		[LocalizedCategory("LC_Appearance")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Style OtherMonthDayStyle 
		{
			get 
			{
				// Lazily created and initialized exactly as DayHeaderStyle is.
				Style style = this.GetSubObject(OtherMonthDayStyleId) as Style;

				if ( null == style )
				{
					style = new Infragistics.WebUI.Shared.Style();
					this.InitializeStyle(OtherMonthDayStyleId, style );
					this.SetSubObject( OtherMonthDayStyleId, style );
				}

				return style;
			}
		}
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeOtherMonthDayStyle()
		{
			// Checks the stored sub-object without creating it.
			return Style.HasData( this.GetSubObject(OtherMonthDayStyleId) as Style );
		}
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetOtherMonthDayStyle()
		{
			Style o = this.GetSubObject(OtherMonthDayStyleId) as Style;
			if( null == o )
				return;

			o.Reset();

			this.UpdateDesigner(OtherMonthDayStyleId);
		}
		#endregion OtherMonthDayStyle

		#region ActiveDayStyle
		[LocalizedDescription("LD_WebCalendarView_ActiveDayStyle")]
		[LocalizedCategory("LC_Appearance")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public Style ActiveDayStyle 
		{
			get 
			{
				// Lazily created and initialized exactly as DayHeaderStyle is.
				Style style = this.GetSubObject(ActiveDayStyleId) as Style;

				if ( null == style )
				{
					style = new Infragistics.WebUI.Shared.Style();
					this.InitializeStyle(ActiveDayStyleId, style );
					this.SetSubObject( ActiveDayStyleId, style );
				}

				return style;
			}
		}
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeActiveDayStyle()
		{
			// Checks the stored sub-object without creating it.
			return Style.HasData( this.GetSubObject(ActiveDayStyleId) as Style );
		}
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetActiveDayStyle()
		{
			Style o = this.GetSubObject(ActiveDayStyleId) as Style;
			if( null == o )
				return;

			o.Reset();

			this.UpdateDesigner(ActiveDayStyleId);
		}
		#endregion ActiveDayStyle

		#region CaptionHeaderStyle
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_WebCalendarView_CaptionHeaderStyle")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Style CaptionHeaderStyle 
		{
			get 
			{
				// Lazily created and initialized exactly as DayHeaderStyle is.
				Style style = this.GetSubObject(CaptionHeaderStyleId) as Style;

				if ( null == style )
				{
					style = new Infragistics.WebUI.Shared.Style();
					this.InitializeStyle(CaptionHeaderStyleId, style );
					this.SetSubObject( CaptionHeaderStyleId, style );
				}

				return style;
			}
		}
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeCaptionHeaderStyle()
		{
			return Style.HasData( this.GetSubObject(CaptionHeaderStyleId) as Style );
		}
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetCaptionHeaderStyle()
		{
			Style o = this.GetSubObject(CaptionHeaderStyleId) as Style;
			if( null == o )
				return;

			o.Reset();

			this.UpdateDesigner(CaptionHeaderStyleId);
		}
		#endregion CaptionHeaderStyle

		#region TodayDayStyle
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_WebCalendarView_TodayDayStyle")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[LocalizedCategory("LC_Appearance")]
		public Style TodayDayStyle 
		{
			get 
			{
				// Lazily created and initialized exactly as DayHeaderStyle is.
				Style style = this.GetSubObject(TodayDayStyleId) as Style;

				if ( null == style )
				{
					style = new Infragistics.WebUI.Shared.Style();
					this.InitializeStyle(TodayDayStyleId, style );
					this.SetSubObject( TodayDayStyleId, style );
				}

				return style;
			}
		}
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeTodayDayStyle()
		{
			return Style.HasData( this.GetSubObject(TodayDayStyleId) as Style );
		}
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetTodayDayStyle()
		{
			Style o = this.GetSubObject(TodayDayStyleId) as Style;
			if( null == o )
				return;

			o.Reset();

			this.UpdateDesigner(TodayDayStyleId);
		}
		#endregion TodayDayStyle

		#region WeekendDayStyle
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_WebCalendarView_WeekendDayStyle")]
		[LocalizedCategory("LC_Appearance")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Style WeekendDayStyle 
		{
			get 
			{
				// Lazily created and initialized exactly as DayHeaderStyle is.
				Style style = this.GetSubObject(WeekendDayStyleId) as Style;

				if ( null == style )
				{
					style = new Infragistics.WebUI.Shared.Style();
					this.InitializeStyle(WeekendDayStyleId, style );
					this.SetSubObject( WeekendDayStyleId, style );
				}

				return style;
			}
		}
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeWeekendDayStyle()
		{
			return Style.HasData( this.GetSubObject(WeekendDayStyleId) as Style );
		}
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetWeekendDayStyle()
		{
			Style o = this.GetSubObject(WeekendDayStyleId) as Style;
			if( null == o )
				return;

			o.Reset();

			this.UpdateDesigner(WeekendDayStyleId);
		}
		#endregion WeekendDayStyle

		#region FooterStyle
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_WebCalendarView_FooterStyle")]
		[LocalizedCategory("LC_Appearance")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Style FooterStyle 
		{
			get 
			{
				// Lazily created and initialized exactly as DayHeaderStyle is.
				Style style = this.GetSubObject(FooterStyleId) as Style;

				if ( null == style )
				{
					style = new Infragistics.WebUI.Shared.Style();
					this.InitializeStyle(FooterStyleId, style );
					this.SetSubObject( FooterStyleId, style );
				}

				return style;
			}
		}
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeFooterStyle()
		{
			return Style.HasData( this.GetSubObject(FooterStyleId) as Style );
		}
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetFooterStyle()
		{
			Style o = this.GetSubObject(FooterStyleId) as Style;
			if( null == o )
				return;

			o.Reset();

			this.UpdateDesigner(FooterStyleId);
		}
		#endregion FooterStyle

		#region DropDownStyle
		[LocalizedCategory("LC_Appearance")]
		[LocalizedDescription("LD_WebCalendarView_DropDownStyle")]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Style DropDownStyle 
		{
			get 
			{
				// Lazily created and initialized exactly as DayHeaderStyle is.
				Style style = this.GetSubObject(DropDownStyleId) as Style;

				if ( null == style )
				{
					style = new Infragistics.WebUI.Shared.Style();
					this.InitializeStyle(DropDownStyleId, style );
					this.SetSubObject( DropDownStyleId, style );
				}

				return style;
			}
		}
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeDropDownStyle()
		{
			return Style.HasData( this.GetSubObject(DropDownStyleId) as Style );
		}
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetDropDownStyle()
		{
			Style o = this.GetSubObject(DropDownStyleId) as Style;
			if( null == o )
				return;

			o.Reset();

			this.UpdateDesigner(DropDownStyleId);
		}
		#endregion DropDownStyle

		#region ActivityDayStyle
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[LocalizedDescription("LD_WebCalendarView_ActivityDayStyle")]
		[LocalizedCategory("LC_Appearance")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public Style ActivityDayStyle 
		{
			get 
			{
				// Lazily created and initialized exactly as DayHeaderStyle is.
				Style style = this.GetSubObject(ActivityDayStyleId) as Style;

				if ( null == style )
				{
					style = new Infragistics.WebUI.Shared.Style();
					this.InitializeStyle(ActivityDayStyleId, style );
					this.SetSubObject( ActivityDayStyleId, style );
				}

				return style;
			}
		}

		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		protected bool ShouldSerializeActivityDayStyle()
		{
			return Style.HasData( this.GetSubObject(ActivityDayStyleId) as Style );
		}
		
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public void ResetActivityDayStyle()
		{
			// Does nothing when the style was never created. Otherwise the style is reset and the
			// designer is updated.
			Style o = this.GetSubObject(ActivityDayStyleId) as Style;

			if( null == o )
				return;

			o.Reset();

			this.UpdateDesigner(ActivityDayStyleId);
		}

		#endregion ActivityDayStyle
		#endregion Styles

		#region Obsolete
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		[ Browsable( false ) ]
		public override bool EnableAutoActivityDialog
		{
			get { return base.EnableAutoActivityDialog; }
			// Assigned values are discarded, so the property always reads whatever the base getter
			// returns.
			set {}
		}

		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		[ Browsable( false ) ]
		public override Infragistics.WebUI.WebControls.Image ReminderImage
		{
			// Read-only override that hides the inherited image. The value still comes from the
			// base.
			get { return base.ReminderImage;}
		}
		#endregion Obsolete

		#region ClientEvents
		[LocalizedDescription("LC_WebCalendarView_ClientEvents")]
		[LocalizedCategory("LC_Behavior")]
		[TypeConverter(typeof(System.ComponentModel.ExpandableObjectConverter))]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		public WebCalendarViewClientEvents ClientEvents 
		{
			get 
			{
				// Created on first read and stored under the "ClientEvents" key. CreateSubObject
				// has no branch for that key and defers to the base.
				WebCalendarViewClientEvents clientEvents = this.GetSubObject("ClientEvents") as WebCalendarViewClientEvents;
				if ( null == clientEvents )
				{
					clientEvents = new WebCalendarViewClientEvents(this, this.IsTrackingViewState);
					this.SetSubObject("ClientEvents", clientEvents );
				}
				return clientEvents;
			}
		}
		#endregion ClientEvents

		#region ActivityDays

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public System.Collections.IList ActivityDays 
		{
			// This value is not kept in ViewState and is hidden from designer serialization, so it
			// holds only what was assigned during the current request.
			get { return activityDays; } 
			set { activityDays = value; }
		}
		#endregion ActivityDays

		protected override string ControlPrefix
		{
			get { 
				// Returns the "igcv_" prefix.
				return StylePrefix; 
			}
		}

		protected override System.Web.UI.IStateManager CreateSubObject(string id)
		{
			// Each branch goes through the property getter, which creates, initializes and
			// registers the style, so restoring a sub-object from state yields the same instance
			// the property later returns. The string comparisons are ordinal and case-sensitive.
			if ( id == DayHeaderStyleId )
				return this.DayHeaderStyle;
			if ( id == DayStyleId )
				return this.DayStyle;
			if ( id == OtherMonthDayStyleId )
				return this.OtherMonthDayStyle;
			if ( id == ActiveDayStyleId )
				return this.ActiveDayStyle; 
			if ( id == CaptionHeaderStyleId )
				return this.CaptionHeaderStyle;
			if (id == TodayDayStyleId)
				return this.TodayDayStyle; 
			if ( id == WeekendDayStyleId )
				return this.WeekendDayStyle;
			if ( id == FooterStyleId )
				return this.FooterStyle; 
			if ( id == DropDownStyleId )
				return this.DropDownStyle; 
			if ( id == ActivityDayStyleId )
				return this.ActivityDayStyle; 

			// Ids not matched above are handled by the base.
			return base.CreateSubObject (id);
		}

		#region JavaScript and scripting support

		internal static bool EqualDay(DateTime d1, DateTime d2)
		{
			// Compares calendar fields only, ignoring time of day. For example, 10:00 and 23:59 on
			// the same date count as equal.
			return d1.Day == d2.Day && EqualMonth(d1, d2);
		}

		internal static bool EqualMonth(DateTime d1, DateTime d2)
		{
			// Compares month and year, so the same month in different years does not match.
			return d1.Month == d2.Month && d1.Year == d2.Year;
		}

		#endregion JavaScript and scripting support
	
		#region Enabled

		/// <summary>
		/// Hide Enabled property from higher levels.
		/// </summary>
		[Browsable(false), EditorBrowsable(EditorBrowsableState.Never)]
		public override bool Enabled 
		{
			get { return base.Enabled; } 
			set { base.Enabled = value; }
		}

		#endregion Enabled

		#region ISmartCallback

		protected override string GetResourceCss(string cssStyleSheetName)
		{
			// Always use the default css file.
			if (cssStyleSheetName.Length > 0 && !"Infragistics.WebUI.WebSchedule.ResCss.Default.ig_webcalendarview.css".Equals(cssStyleSheetName))
				return null;				// no style was found

			return @"Infragistics.WebUI.WebSchedule.ResCss.Default.ig_webcalendarview.css";
		}

		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public string GetInternalFooterText()
		{
			// An empty format becomes "{0:d}", so the footer still shows the current date.
			string footerText = this.FooterFormat;
			if ( footerText.Length == 0 )
				footerText = "{0:d}";
			// Only text containing "{0" is passed to String.Format, so braces in plain text are
			// never parsed as a format. The date is the schedule's current time in its own time
			// zone, formatted with the resolved culture.
			if ( footerText.IndexOf("{0") >= 0 )
			{
				footerText = String.Format( this.CultureInfoResolved, footerText, this.WebScheduleInfo.TimeZoneNow.Value ); 
			}
			footerText = WebScheduleInfo.ToInnerText(footerText, false);

			return footerText;
		}

		// Callbackcanvas calls this to return the SmartTag control type
		// 
		public override Type GetControlType()
		{
			// Returns the declared type rather than GetType(), so a subclass reports
			// WebCalendarView unless it overrides this method.
			return typeof( WebCalendarView );
		}

		/// <summary>
		/// Callback entry point. A missing "operation" or "requestType" key reads as null, which
		/// matches no case, and returns an empty writer.
		/// </summary>
		public System.IO.StringWriter Render(System.Collections.Hashtable context)
		{
			// Get full name from context
			//
			string operation		= (string)context["operation"];

			System.IO.StringWriter strWriter = new StringWriter();

			#region Get Response Type
			string requestType		= (string)context["requestType"];
			
			// The styles request is answered before the operation is checked, so it works for any
			// operation.
			if (requestType == "styles")
			{
				// Return array of styles for a control.
				//
				return SmartCallback.GetStylesArray(this, this.WebAgent);
			}
			#endregion Get Response Type

			System.Web.UI.HtmlTextWriter htmlWriter = null;
			switch(operation)
			{
				// All three operations produce the same output. Only the request type chooses
				// between HTML and JSON.
				case "Navigate":
				case "ActiveDaySync":
				case "ActivityUpdate":
					if (requestType == "html")
					{
						htmlWriter = new HtmlTextWriter( strWriter );
						// The HTML path creates the renderer if needed and initializes its styles
						// before drawing. The JSON path below casts this.renderer without that
						// step, so it relies on the renderer already existing.
						EnsureRenderer();
						((WebCalendarViewRenderer)this.renderer).initStyles(this.WebAgent);
						this.renderer.RenderContents(htmlWriter);
					}
					else if (requestType == "json") 
					{
						// Compose JSON string with control's internal info.
						//
						strWriter.Write(((WebCalendarViewRenderer)this.renderer).GetControlProps());
					}
					break;
			}
			// Unknown operations or request types return this writer empty.
			return strWriter;
		}
		#endregion ISmartCallback
	}
}
