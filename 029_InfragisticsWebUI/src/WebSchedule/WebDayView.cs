namespace Infragistics.WebUI.WebSchedule
{
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Web;
    using System.Web.UI;
    using System.Web.UI.WebControls;
    using Infragistics.WebUI;
    using System.Collections;
    using Infragistics.WebUI.Shared;
	using System.Drawing.Design;
    using System.IO;
    using Style = Infragistics.WebUI.Shared.Style;


    /// <summary>
    /// Calendar-style control that displays appointments across a range of consecutive days.
    /// </summary>
    [
    ToolboxData("<{0}:WebDayView runat=server></{0}:WebDayView>"),
    DefaultProperty("WebScheduleInfoID"),
    DefaultEvent(""),
    Designer("Infragistics.WebUI.WebSchedule.Design.WebDayViewDesigner,Pelvalio.WebUI.WebSchedule.v8.3.Design, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb"),
    ParseChildren(true),
    LicenseProvider(typeof(Infragistics.WebUI.Shared.UltraLicenseProvider)),
	Infragistics.WebUI.Shared.UltraLicense("WebDayView")
    ]
    public class WebDayView : Infragistics.WebUI.WebSchedule.WebScheduleViewBase, Infragistics.WebUI.Shared.ISmartCallbackRender
    {
        #region Member Variables

        private const string DefaultJavaScriptFileName = "";
        private const string DefaultStyleSheetFileName = "";
        private const string TimeSlotIntervalId = "TimeSlotInterval";
        private const string DayHeaderFormatStringId = "DayHeaderFormatString";
        private const string CaptionHeaderTextId = "CaptionHeaderText";
        private const string VisibleDaysId = "VisibleDays";
        private const string ActivityWidthMinimumId = "ActivityWidthMinimum";
        private const string ActivityHeightMinimumId = "ActivityHeightMinimum";
        private const string TimeSlotLabelTypeId = "TimeSlotLabelType";
        private const string EnableInPlaceActivityEditingId = "EnableInPlaceActivityEditing";
        private const string EnableActivityResizingId = "EnableActivityResizing";
        private const string EnableActivityMovingId = "EnableActivityMoving";
        private const string TimeSlotLabelAreaVisibleId = "TimeSlotLabelAreaVisible";
		private const string ScrollPositionId = "ScrollPosition";
		private const string TimeDisplayFormatId = "TimeDisplayFormat";

		private const TimeSlotInterval DefaultTimeSlotInterval = TimeSlotInterval.ThirtyMinutes;
        private const string DefaultDayHeaderFormatString = "";
        private const string DefaultCaptionHeaderText = "";
        private const int DefaultVisibleDays = 1;
        private const int DefaultActivityHeightMinimum = 0;
        private const int DefaultActivityWidthMinimum = 15;
        private const TimeSlotLabelType DefaultTimeSlotLabelType = TimeSlotLabelType.Default;
        private const bool DefaultCaptionHeaderVisible = true;
        private const bool DefaultEnableAutoActivityDialog = true;
        private const bool DefaultEnableInPlaceActivityEditing = false;
        private const bool DefaultEnableActivityResizing = true;
        private const bool DefaultEnableActivityMoving = true;
        private const bool DefaultTimeSlotLabelAreaVisible = true;
        /// <summary>
        /// Height in pixels used when a percent height is given to a browser other than Internet
        /// Explorer.
        /// </summary>
        internal const int DefaultHeightForPercentInNotIE = 300;
        internal const int DefaultWidthPerDay = 360;
        /// <summary>
        /// Upper bound enforced by the VisibleDays setter.
        /// </summary>
        internal const int MaximumNumberOfDays = 14;
        private const string StylePrefix = "igdv_";
		private const TimeDisplayFormat DefaultTimeDisplayFormat = TimeDisplayFormat.Default;
		/// <summary>
		/// Placeholder tokens in angle brackets are filled in per appointment; the &amp;nbsp;
		/// entities separate the image tokens.
		/// </summary>
		private const string DefaultAppointmentFormatString = "<REMINDER_IMAGE>&nbsp;<RECURRENCE_IMAGE>&nbsp;<VARIANCE_IMAGE>&nbsp;<SUBJECT> (<LOCATION>)";
		private const string DefaultResourceCss = "Infragistics.WebUI.WebSchedule.ResCss.Default.ig_webdayview.css";

        /// <summary>
        /// The hour-format flags default to 12-hour time without a leading zero.
        /// </summary>
        internal bool twoDigitHour = false;
        internal bool twelveHours = true;
        /// <summary>
        /// Short attribute and element id parts shared with the client script; renaming one here
        /// must be matched on the client side.
        /// </summary>
        internal const string ClientAttrDayID = "day";
        internal const string ClientAttrID = "uie";
        internal const string ClientMain = "MAIN";
        internal const string ClientMainFullHeight = "FULL";
        internal const string ClientTopPart1 = "TOP1";
        internal const string ClientTopPart2 = "TOP2";
        internal const string ClientBottomPart = "BOTT";
        internal const string ClientScrollDIV = "SCRL";
        internal const string ClientBottomPartScrollDIV = "SCRL1";
        internal const string ClientRowsTABLE = "ROWS";
        internal const string ClientCaptionTD = "CAPT";
        internal const string ClientAllDayEventApp = "_ADE";
        internal const string ClientAllDayEventArea = "_ADA";
        internal const string ClientSlot = "SLOT";
        internal const string ClientSlotLabel = "LABL";
        internal const string ClientButton1 = "BUT1";
        internal const string ClientButton2 = "BUT2";
        internal const string ClientFixWidthForScrollbar0 = "FIX0";
        internal const string ClientFixWidthForScrollbar1 = "FIX1";
        internal const string ClientAppAttrKey = "key";
        internal const string ClientAppTABLE = "ATBL";
        internal const string ClientAppTD = "A_TD";
        internal const string ClientAppDIV = "ADIV";
        internal const string ClientAppTextTD = "ATXT";
        internal const string ClientAppImageRemindIMG = "AIMA";
        internal const string ClientAppImageCancelIMG = "AIMC";
        internal const string ClientAppImageRecurIMG = "AIMR";
        internal const string ClientAppImageVarianceIMG = "AIMV";
        internal const string ClientAppLeftTD = "ALEF";
        internal const string ClientAppTopTD = "ATOP";
        internal const string ClientAppBottomTD = "ABOT";
        
        #endregion //Member Variables

        #region ViewState Keys

        private const string CaptionHeaderStyleId = "CaptionHeaderStyle";
        private const string DayHeaderStyleId = "DayHeaderStyle";
        private const string WorkingTimeSlotStyleId = "WorkingTimeSlotStyle";
        private const string NonWorkingTimeSlotStyleId = "NonWorkingTimeSlotStyle";
        private const string TodayHeaderStyleId = "TodayHeaderStyle";
        private const string TimeSlotLabelStyleId = "TimeSlotLabelStyle";
        private const string TimeSlotLabelMinutesStyleId = "TimeSlotLabelMinutesStyle";
        private const string AllDayEventAreaStyleId = "AllDayEventAreaStyle";
        private const string AllDayEventAreaSelectedStyleId = "AllDayEventAreaSelectedStyle";
        private const string AllDayEventStyleId = "AllDayEventStyle";
        private const string AllDayEventSelectedStyleId = "AllDayEventSelectedStyle";
        private const string ActivityEdgeStyleId = "ActivityEdgeStyle";
        private const string ActivityEdgeLeftStyleId = "ActivityEdgeLeftStyle";
        private const string ActivityHoverStyleId = "ActivityHoverStyle";
        private const string ActivityEdgeBusyStyleId = "ActivityEdgeBusyStyle";
        private const string ActivityEdgeTentativeStyleId = "ActivityEdgeTentativeStyle";
        private const string ActivityEdgeOutofOfficeStyleId = "ActivityEdgeOutofOfficeStyle";
        private const string ActivityEdgeFreeStyleId = "ActivityEdgeFreeStyle";

        #endregion //ViewState Keys

        #region Constructor

		/// <summary>
		/// Initializes a new instance of the <see cref="WebDayView"/> class
		/// </summary>
		public WebDayView()
		{
			// This key and the embedded script resource name identify the client script for
			// registration and loading.
			this.clientScriptRegisterKey = "ig_webdayview";
			this.defaultJavaScriptFileName = DefaultJavaScriptFileName;
			this.defaultStyleSheetFileName = DefaultStyleSheetFileName;
			// The style info name is set by casting the number 15 (DefaultActivityWidthMinimum) to
			// the enum type.
			this.styleInfoName = (Infragistics.WebUI.Shared.AppStyling.StyleInfoNames)DefaultActivityWidthMinimum;
			this.javaScriptFile = "ig_webdayview.js";
			this.resourceJavaScript = "Infragistics.WebUI.WebSchedule.js.ig_webdayview.js";
		}

        #endregion //Constructor

        #region Base class overrides

        #region CreateControlStyle
        /// <summary>
        /// Returns the style of the control.
        /// </summary>
        /// <returns>A ControlStyle object.</returns>
        protected override System.Web.UI.WebControls.Style CreateControlStyle()
        {
            // The new style tracks view state if the control already does, so later changes to it
            // are kept in state.
            Style controlStyle = new Style(base.IsTrackingViewState);

            // initialize the style object
			this.InitializeStyle("Control igdv_DayViewFrame", controlStyle);  
			
			return controlStyle;
        }
        #endregion //CreateControlStyle

        #region CreateSubObject

        /// <summary>
        /// Method to create any IStateManager based objects which are used when TrackViewState is true.
        /// </summary>
        /// <param name="id">The sub id serialized with the viewstate.</param>
        /// <returns>A referebce to an new IStateManager object.</returns>
        /// <remarks>For most sub objects you just need to call the respective Create method e.g. CreateWebControlStyle() </remarks>
        protected override System.Web.UI.IStateManager CreateSubObject(string id)
        {
            // Maps each view-state sub-object id to its property so the restored state is loaded
            // into the lazily created instance; an unknown id falls through to the base class.
            if (id == CaptionHeaderStyleId)
            {
                return this.CaptionHeaderStyle;
            }

            if (id == DayHeaderStyleId)
            {
                return this.DayHeaderStyle;
            }
            if (id == WorkingTimeSlotStyleId)
            {
                return this.WorkingTimeSlotStyle;
            }
            if (id == NonWorkingTimeSlotStyleId)
            {
                return this.NonWorkingTimeSlotStyle;
            }
            if (id == TodayHeaderStyleId)
            {
                return this.TodayHeaderStyle;
            }
            if (id == TimeSlotLabelStyleId)
            {
                return this.TimeSlotLabelStyle;
            }
            if (id == TimeSlotLabelMinutesStyleId)
            {
                return this.TimeSlotLabelMinutesStyle;
            }
            if (id == AllDayEventAreaStyleId)
            {
                return this.AllDayEventAreaStyle;
            }
            if (id == AllDayEventAreaSelectedStyleId)
            {
                return this.AllDayEventAreaSelectedStyle;
            }
            if (id == AllDayEventStyleId)
            {
                return this.AllDayEventStyle;
            }
            if (id == AllDayEventSelectedStyleId)
            {
                return this.AllDayEventSelectedStyle;
            }
            if (id == ActivityEdgeStyleId)
            {
                return this.ActivityEdgeStyle;
            }
            if (id == ActivityEdgeLeftStyleId)
            {
                return this.ActivityEdgeLeftStyle;
            }
            if (id == ActivityHoverStyleId)
            {
                return this.ActivityHoverStyle;
            }
            if (id == ActivityEdgeBusyStyleId)
            {
                return this.ActivityEdgeBusyStyle;
            }
            if (id == ActivityEdgeTentativeStyleId)
            {
                return this.ActivityEdgeTentativeStyle;
            }
            if (id == ActivityEdgeOutofOfficeStyleId)
            {
                return this.ActivityEdgeOutofOfficeStyle;
            }
            if (id == ActivityEdgeFreeStyleId)
            {
                return this.ActivityEdgeFreeStyle;
            }
            if (id == "ClientEvents")
            {
                return this.ClientEvents;
            }
            return base.CreateSubObject(id);
        }

        #endregion

        #region OnPreRender
        /// <summary>
        /// Listener to the <see cref="Control.PreRender"/> event.
        /// </summary>
        /// <param name="e">The <see cref="EventArgs"/> instance containing the event data.</param>
		/// <seealso cref="Infragistics.WebUI.WebSchedule.WebScheduleInfo.IsCallback"/>
        protected override void OnPreRender(EventArgs e)
        {
			//++this.WebScheduleInfo.scriptManagerCountrolCount must be called before 
			//registering any small images into ScriptManager
			this.WebScheduleInfo._scriptManagerCountrolCount++;

			//If this is a call back, no need to run the base pre-render.
			if (this.WebScheduleInfo.IsCallBack )
				return;
			
            base.OnPreRender(e);
        }
        #endregion //OnPreRender
        #region CreateRenderer

        protected override Infragistics.WebUI.WebControls.SmartRenderer CreateRenderer()
        {
            return new WebDayViewRenderer(this, this.WebAgent);
        }

        #endregion
        #region RenderContents

		/// <summary>
		/// Handles rendering the content.
		/// </summary>
		/// <param name="writer">The writer instance that directs the output to the requested output client.</param>
		protected override void RenderContents(HtmlTextWriter writer)
        {
			// make sure we have a valid renderer
            this.EnsureRenderer();

            if( ! this.IsDesignMode )
            {
                // The control script and the post-data field are written only at run time, before
                // the contents, so the designer surface gets markup with no script.
                this.WebScheduleInfo.RegisterScriptBlock(((WebDayViewRenderer)this.renderer).RenderControlScript("WebDayView").ToString(), false, writer);
                this.renderer.RenderPostDataField(writer);
            }

			// render the contents
            this.renderer.RenderContents(writer);
        }
        #endregion //RenderContents
        #region InitializeStyles
        /// <summary>
        /// Updates the web-controls and html-controls styles by setting the default style properties.
        /// </summary>
        protected override void InitializeStyles()
        {
			// Sub-styles get their defaults here only at design time when app styling is off; at
			// other times the lazy getters and the base class handle them.
			if ( !this.WebAgent.EnableAppStylingResolved && this.WebAgent.IsDesignMode )
			{
				// set the control's styles but don't touch the row styles

				this.InitializeStyle("Control", this.ControlStyle as Style);


				// Initialize sub-styles
				this.InitializeStyle(CaptionHeaderStyleId, this.CaptionHeaderStyle);  
				this.InitializeStyle(DayHeaderStyleId, this.DayHeaderStyle);    
				this.InitializeStyle(WorkingTimeSlotStyleId, this.WorkingTimeSlotStyle);
				this.InitializeStyle(NonWorkingTimeSlotStyleId, this.NonWorkingTimeSlotStyle);
				this.InitializeStyle(TodayHeaderStyleId, this.TodayHeaderStyle);
				this.InitializeStyle(TimeSlotLabelStyleId, this.TimeSlotLabelStyle);
				this.InitializeStyle(TimeSlotLabelMinutesStyleId, this.TimeSlotLabelMinutesStyle);
				this.InitializeStyle(AllDayEventAreaStyleId, this.AllDayEventAreaStyle);
				this.InitializeStyle(AllDayEventAreaSelectedStyleId, this.AllDayEventAreaSelectedStyle);
				this.InitializeStyle(AllDayEventStyleId, this.AllDayEventStyle);
				this.InitializeStyle(AllDayEventSelectedStyleId, this.AllDayEventSelectedStyle);
				this.InitializeStyle(ActivityEdgeStyleId, this.ActivityEdgeStyle);
				this.InitializeStyle(ActivityEdgeLeftStyleId, this.ActivityEdgeLeftStyle);
				this.InitializeStyle(ActivityHoverStyleId, this.ActivityHoverStyle);
				this.InitializeStyle(ActivityEdgeBusyStyleId, this.ActivityEdgeBusyStyle);
				this.InitializeStyle(ActivityEdgeTentativeStyleId, this.ActivityEdgeTentativeStyle);
				this.InitializeStyle(ActivityEdgeOutofOfficeStyleId, this.ActivityEdgeOutofOfficeStyle);
				this.InitializeStyle(ActivityEdgeFreeStyleId, this.ActivityEdgeFreeStyle);
				 
			}

            base.InitializeStyles();
        }
        #endregion //InitializeStyles	
        #endregion //Base class overrides
   
        #region Overridden public properties

        #region StyleSheetFileName
        /// <summary>
        /// Returns/sets the path of the control's style sheet file.
        /// </summary>
        [DefaultValue(DefaultStyleSheetFileName)]
        public override string StyleSheetFileName
        {
            get { 
				string value = base.StyleSheetFileName;		
				return value == null ? DefaultStyleSheetFileName : value;
			}
            set { base.StyleSheetFileName = value; }
        }
        #endregion StyleSheetFileName
        #region JavaScriptFileName
		/// <summary>
		/// Identifies the client side library file to load. When left blank, the corresponding file from the Infragistics library will be used.
		/// </summary>
		[DefaultValue(DefaultJavaScriptFileName)]
		public override string JavaScriptFileName
		{
			get{ return base.JavaScriptFileName; }
			set { base.JavaScriptFileName = value; }
		}
		#endregion //JavaScriptFileName       
        #region CaptionFormatString
        /// <summary>
        /// This property isn't valid for this control type
        /// </summary>
        /// <seealso cref="DayHeaderFormatString"/>
        [EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)]
        public override string CaptionFormatString
        {
            get { return base.CaptionFormatString; }
            set { base.CaptionFormatString = value; }
        }
        #endregion CaptionFormatString
        #region AccessKey

        /// <summary>
		/// This property is not supported for this control type.
        /// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
        [Browsable(false)] 
        public override string AccessKey
        {
            get { return base.AccessKey; }
            set { base.AccessKey = value;  }
        }
        #endregion AccessKey
        #endregion //Overridden public properties
        #region Public properties

        #region Appearance Properties

        #region TimeSlotInterval

        /// <summary>
		/// Returns/sets the
		/// <see cref="Infragistics.WebUI.WebSchedule.TimeSlotInterval"/>
		/// to display the time slot labels, and the position and height of activities for this control.
		/// </summary>
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue(DefaultTimeSlotInterval)]
		[LocalizedDescription("LC_WebDayView_P_TimeSlotInterval")]
		public TimeSlotInterval TimeSlotInterval
        {
            get
            {
                // An unset value returns DefaultTimeSlotInterval, thirty minutes.
                return (TimeSlotInterval) this.GetValue(TimeSlotIntervalId, DefaultTimeSlotInterval);
            }
			set 
            {
				this.SetValue(TimeSlotIntervalId, value);
            }
        }
        #endregion //TimeSlotInterval

        #region DayHeaderFormatString

        /// <summary>
		/// Returns/sets the format to use for the caption of day headers. 
        /// </summary>
		/// <seealso cref="CaptionHeaderText"/>
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue(DefaultDayHeaderFormatString)]
		[LocalizedDescription("LC_WebDayView_P_DayHeaderFormatString")]
		public string DayHeaderFormatString
        {
            get
            {
                return this.GetValue(DayHeaderFormatStringId, DefaultDayHeaderFormatString);
            }
            set
            {
                this.SetValue(DayHeaderFormatStringId, value);
            }
        }
        #endregion //DayHeaderFormatString

		#region CaptionHeaderText

		/// <summary>
		/// Returns or sets the text to appear in the <see cref="Infragistics.WebUI.WebSchedule.WebDayView"/>.
		/// </summary>
		/// <seealso cref="DayHeaderFormatString"/>
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue(DefaultCaptionHeaderText)]
		[LocalizedDescription("LC_WebDayView_P_CaptionHeaderText")]
		public string CaptionHeaderText
		{
			get
			{
				return this.GetValue(CaptionHeaderTextId, DefaultCaptionHeaderText);
			}
			set
			{
				this.SetValue(CaptionHeaderTextId, value);
			}
		}
		#endregion //CaptionHeaderText

        #region VisibleDays

        /// <summary>
		/// Returns/sets the number of days visible in the
		/// <see cref="Infragistics.WebUI.WebSchedule.WebDayView"/>.
		/// Scroll bar range will be determined by this property.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue(DefaultVisibleDays)]
		[LocalizedDescription("LC_WebDayView_P_VisibleDays")]
		public int VisibleDays
        {
            get
            {
				return this.GetValue(VisibleDaysId, DefaultVisibleDays);
            }
			set 
            {
				// there should be at least one day visible
				if (value < DefaultVisibleDays)
					value = DefaultVisibleDays;
				
				// limit number of days displayed
				if (value > MaximumNumberOfDays)
					value = MaximumNumberOfDays;

				// The stored value is always between 1 and MaximumNumberOfDays (14); for example,
				// setting 0 stores 1 and setting 20 stores 14.
				this.SetValue(VisibleDaysId, value);
            }
        }
        #endregion //VisibleDays

        #region ActivityHeightMinimum

        /// <summary>
		/// Sets the minimum height in pixels of the
		/// <see cref="Infragistics.WebUI.WebSchedule.Activity"/>
		/// control.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(DefaultActivityHeightMinimum)]
		[LocalizedDescription("LC_WebDayView_P_ActivityHeightMinimum")]
		public int ActivityHeightMinimum
        {
            get
            {
                return this.GetValue(ActivityHeightMinimumId, DefaultActivityHeightMinimum);
            }
            set
            {
                // Negative minimums are clamped to 0, so a stored minimum is always zero or more.
                if (value < 0)
                    value = 0;
                
				this.SetValue(ActivityHeightMinimumId, value);
            }
        }

        #endregion //ActivityHeightMinimum

        #region ActivityWidthMinimum
        /// <summary>
		/// Sets the minimum width in pixels of the
		/// <see cref="Infragistics.WebUI.WebSchedule.Activity"/>
		/// control.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(DefaultActivityWidthMinimum)]
		[LocalizedDescription("LC_WebDayView_P_ActivityWidthMinimum")]
		public int ActivityWidthMinimum
        {
            get
            {
                return this.GetValue(ActivityWidthMinimumId, DefaultActivityWidthMinimum);
            }
            set
            {
                // A negative width minimum is stored as 0; the default is 15 pixels.
                if (value < 0)
                    value = 0;
                
				this.SetValue(ActivityWidthMinimumId, value);
            }
        }
        #endregion //ActivityWidthMinimum

        #region TimeSlotLabelType

        /// <summary>
		/// Returns/sets the
		/// <see cref="TimeSlotLabelType"/>
		/// enum value that determines what form the time slot label will take.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue(DefaultTimeSlotLabelType)]
		[LocalizedDescription("LC_WebDayView_P_TimeSlotLabelType")]
		public TimeSlotLabelType TimeSlotLabelType
        {
            get
            {
                return (TimeSlotLabelType) this.GetValue(TimeSlotLabelTypeId, DefaultTimeSlotLabelType);
            }
            set
            {
				this.SetValue(TimeSlotLabelTypeId, value);
            }
        }
        #endregion //TimeSlotLabelType

		#region ScrollPosition

		/// <summary>
		/// Returns/sets the scrollbar position of the
		/// <see cref="Infragistics.WebUI.WebSchedule.WebDayView"/>.
		/// </summary>
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(-1)]
		[LocalizedDescription("LC_WebDayView_P_ScrollPosition")]
		public int ScrollPosition
		{
			get
			{
				// -1 is the value when no scroll position has been stored.
				return this.GetValue(ScrollPositionId, -1);
			}
			set
			{
				this.SetValue(ScrollPositionId, value);
			}
		}
		#endregion //ScrollPosition

        #region TimeDisplayFormat

		/// <summary>
		/// Returns/sets the
		/// <see cref="Infragistics.WebUI.WebSchedule.TimeDisplayFormat"/>
		/// to display the DateTimeFormatInfo format of any date on the control.
		/// </summary>
		[LocalizedCategory("LC_Appearance")]
		[DefaultValue(DefaultTimeDisplayFormat)]
		[LocalizedDescription("LD_WebScheduleViewBase_P_TimeDisplayFormat")]
		public TimeDisplayFormat TimeDisplayFormat
		{
			get
			{
				object returnValue =  this.GetValue( TimeDisplayFormatId, DefaultTimeDisplayFormat );
				// Guards against a stored value of another type, for example one left in state
				// under this key, by falling back to the default instead of throwing an invalid
				// cast.
				if ( !( returnValue is TimeDisplayFormat ) )
					return DefaultTimeDisplayFormat;

				return (TimeDisplayFormat)returnValue;
			}
			set
			{
				this.SetValue(TimeDisplayFormatId, value);
			}
		}
		#endregion //TimeDisplayFormat

		#region AppointmentFormatString

		/// <summary>
		/// Returns or sets the text to appear in the <see cref="Infragistics.WebUI.WebSchedule.WebDayView"/>.
		/// The default value is "&lt;REMINDER_IMAGE&gt;&amp;nbsp;&lt;RECURRENCE_IMAGE&gt;&amp;nbsp;&lt;VARIANCE_IMAGE&gt;&amp;nbsp;&lt;SUBJECT&gt; (&lt;LOCATION&gt;)"
		/// </summary>
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(DefaultAppointmentFormatString)]
		[LocalizedDescription("LC_WebScheduleView_P_AppointmentFormatString")]
		public string AppointmentFormatString
		{
			get
			{
				return this.GetValue( AppointmentFormatStringId, DefaultAppointmentFormatString );
			}
			set
			{
				this.SetValue( AppointmentFormatStringId, value );
			}
		}
		#endregion //AppointmentFormatString

		#region AppointmentTooltipFormatString

		/// <summary>
		/// Returns or sets the text to appear when the user hovers over an activity in the <see cref="Infragistics.WebUI.WebSchedule.WebDayView"/>.
		/// The default value is "&lt;START_DATE_TIME&gt; - &lt;END_DATE_TIME&gt;&lt;NEW_LINE&gt;&lt;SUBJECT&gt;&lt;NEW_LINE&gt;(&lt;LOCATION&gt;)"
		/// </summary>
		/// <seealso cref="AppointmentFormatString"/>
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(DefaultAppointmentTooltipFormatString)]
		[LocalizedDescription("LC_WebScheduleView_P_AppointmentTooltipFormatString")]
		public string AppointmentTooltipFormatString
		{			
			get
			{
				return this.GetValue( AppointmentTooltipFormatStringId, DefaultAppointmentTooltipFormatString );
			}
			set
			{
				this.SetValue( AppointmentTooltipFormatStringId, value );
			}
		}
		#endregion //AppointmentTooltipFormatString

        #region EnableInPlaceActivityEditing

        /// <summary>
		/// Toggles whether inplace editing of Activities is enabled or not.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(DefaultEnableInPlaceActivityEditing)]
		[EditorBrowsable(EditorBrowsableState.Never)] 
		[Browsable(false)] 
		[LocalizedDescription("LC_WebDayView_P_EnableInPlaceActivityEditing")]
		public bool EnableInPlaceActivityEditing
        {
            get
            {
                return this.GetValue(EnableInPlaceActivityEditingId, DefaultEnableInPlaceActivityEditing);
            }
			set 
            {
				this.SetValue(EnableInPlaceActivityEditingId, value);
            }
        }


        #endregion //EnableInPlaceActivityEditing

        #region EnableActivityResizing

        /// <summary>
		/// Toggles whether the
		/// <see cref="Infragistics.WebUI.WebSchedule.Activity"/>
		/// can be resized via drag and drop.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(DefaultEnableActivityResizing)]
		[LocalizedDescription("LC_WebDayView_P_EnableActivityResizing")]
		public bool EnableActivityResizing
        {
            get
            {
                return this.GetValue(EnableActivityResizingId, DefaultEnableActivityResizing);
            }
			set 
            {
				this.SetValue(EnableActivityResizingId, value);
            }
        }
        #endregion //EnableActivityResizing

        #region EnableActivityMoving

        /// <summary>
		/// Toggles whether the
		/// <see cref="Infragistics.WebUI.WebSchedule.Activity"/>
		/// can be moved via drag and drop.
        /// </summary>
        [LocalizedCategory("LC_Behavior")]
        [DefaultValue(DefaultEnableActivityMoving)]
		[LocalizedDescription("LC_WebDayView_P_EnableActivityMoving")]
		public bool EnableActivityMoving
        {
            get
            {
                return this.GetValue(EnableActivityMovingId, DefaultEnableActivityMoving);
            }
			set 
            {
				this.SetValue(EnableActivityMovingId, value);
            }
        }
        #endregion //EnableActivityMoving

		#region TimeSlotLabelAreaVisible

		/// <summary>
		/// Returns/sets a bool to show or hide the time label area.
		/// </summary>
        [LocalizedCategory("LC_Appearance")]
        [DefaultValue(DefaultTimeSlotLabelAreaVisible)]
		[LocalizedDescription("LC_WebDayView_P_TimeSlotLabelAreaVisible")]
		public bool TimeSlotLabelAreaVisible
		{
			get
			{
				return this.GetValue(TimeSlotLabelAreaVisibleId, DefaultTimeSlotLabelAreaVisible);
			}
			set
			{
				this.SetValue(TimeSlotLabelAreaVisibleId, value);
			}
		}
		#endregion //TimeSlotLabelAreaVisible

        #endregion //Appearance Properties

		#region Styles
        #region CaptionHeaderStyle
        /// <summary>
        /// Sets a <see cref="Style"/> object that defines the appearance of the upper header of the active
		/// <see cref="Infragistics.WebUI.WebSchedule.WebDayView"/>
		/// .
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [LocalizedDescription("LC_WebDayView_P_CaptionHeaderStyle")]
        public Infragistics.WebUI.Shared.Style CaptionHeaderStyle
        {
            get
            {
                Style style = base.GetSubObject(CaptionHeaderStyleId) as Style;
                // Every style getter follows this lazy pattern: create the style, apply defaults
                // by its id, and store it under that id. The ids must match those in
                // CreateSubObject so that view state is restored into the same object.
                if (null == style)
                {
                    style = new Style();
					this.InitializeStyle(CaptionHeaderStyleId, style);  
                    base.SetSubObject(CaptionHeaderStyleId, style);
                }

                return style;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)] 
        protected bool ShouldSerializeCaptionHeaderStyle() { return Style.HasData(base.GetSubObject(CaptionHeaderStyleId) as Style); }
        [EditorBrowsable(EditorBrowsableState.Never)] 
        public void ResetCaptionHeaderStyle() 
        {
            // only reset the element if it already exists
            Style style = base.GetSubObject(CaptionHeaderStyleId) as Style;
            // Reset does nothing when the style was never created, so calling it does not allocate
            // a style or change the designer.
            if (null == style)  
                return;

            style.Reset();

            base.UpdateDesigner(CaptionHeaderStyleId);
        }
        #endregion //CaptionHeaderStyle
        #region DayHeaderStyle
        /// <summary>
        /// Sets a <see cref="Style"/> object that defines the appearance of the the day header (backgound and text).
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [LocalizedDescription("LC_WebDayView_P_DayHeaderStyle")]
        public Infragistics.WebUI.Shared.Style DayHeaderStyle
        {
            get
            {
                Style style = base.GetSubObject(DayHeaderStyleId) as Style;
                if (null == style)
                {
                    style = new Style();
					this.InitializeStyle(DayHeaderStyleId, style); 
                    base.SetSubObject(DayHeaderStyleId, style);
                }
                return style;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)] 
        protected bool ShouldSerializeDayHeaderStyle() { return Style.HasData(base.GetSubObject(DayHeaderStyleId) as Style); }
        [EditorBrowsable(EditorBrowsableState.Never)] 
        public void ResetDayHeaderStyle() 
        {
            // only reset the element if it already exists
            Style style = base.GetSubObject(DayHeaderStyleId) as Style;
            if (null == style)  
                return;

            style.Reset();

            base.UpdateDesigner(DayHeaderStyleId);
        }
        #endregion DayHeaderStyle
        #region WorkingTimeSlotStyle
        /// <summary>
        /// Sets a <see cref="Style"/> object that defines the appearance for the time slots which are considered working time (e.g. background color).
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [LocalizedDescription("LC_WebDayView_P_WorkingTimeSlotStyle")]
        public Infragistics.WebUI.Shared.Style WorkingTimeSlotStyle
        {
            get
            {
                Style style = base.GetSubObject(WorkingTimeSlotStyleId) as Style;
                if (null == style)
                {
                    style = new Style();
					this.InitializeStyle(WorkingTimeSlotStyleId, style); 
                    base.SetSubObject(WorkingTimeSlotStyleId, style);
                }
                return style;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)] 
        protected bool ShouldSerializeWorkingTimeSlotStyle() 
        { 
            return Style.HasData(base.GetSubObject(WorkingTimeSlotStyleId) as Style); 
        }
        [EditorBrowsable(EditorBrowsableState.Never)] 
        public void ResetWorkingTimeSlotStyle() 
        {
            // only reset the element if it already exists
            Style style = base.GetSubObject(WorkingTimeSlotStyleId) as Style;
            if (null == style)  
                return;

            style.Reset();

            base.UpdateDesigner(WorkingTimeSlotStyleId);
        }
        #endregion WorkingTimeSlotStyle
        #region NonWorkingTimeSlotStyle
        /// <summary>
        /// Sets a <see cref="Style"/> object that defines the appearance for the time slots which are NOT considered working time (e.g. background color).
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [LocalizedDescription("LC_WebDayView_P_NonWorkingTimeSlotStyle")]
        public Infragistics.WebUI.Shared.Style NonWorkingTimeSlotStyle
        {
            get
            {
                Style style = base.GetSubObject(NonWorkingTimeSlotStyleId) as Style;
                if (null == style)
                {
                    style = new Style();
					this.InitializeStyle(NonWorkingTimeSlotStyleId, style); 
                    base.SetSubObject(NonWorkingTimeSlotStyleId, style);
                }
                return style;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)] 
        protected bool ShouldSerializeNonWorkingTimeSlotStyle() 
        { 
            return Style.HasData(base.GetSubObject(NonWorkingTimeSlotStyleId) as Style); 
        }
        [EditorBrowsable(EditorBrowsableState.Never)] 
        public void ResetNonWorkingTimeSlotStyle() 
        {
            // only reset the element if it already exists
            Style style = base.GetSubObject(NonWorkingTimeSlotStyleId) as Style;
            if (null == style)  
                return;

            style.Reset();
            base.UpdateDesigner(NonWorkingTimeSlotStyleId);
        }
        #endregion NonWorkingTimeSlotStyle
        #region TodayHeaderStyle
        /// <summary>
        /// Sets a <see cref="Style"/> object that defines the appearance of the day header (backgound and text) for the date representing "today".
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [LocalizedDescription("LC_WebDayView_P_TodayHeaderStyle")]
        public Infragistics.WebUI.Shared.Style TodayHeaderStyle
        {
            get
            {
                Style style = base.GetSubObject(TodayHeaderStyleId) as Style;
                if (null == style)
                {
                    style = new Style();
					this.InitializeStyle(TodayHeaderStyleId, style); 
                    base.SetSubObject(TodayHeaderStyleId, style);
                }
                return style;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)] 
        protected bool ShouldSerializeTodayHeaderStyle() { return Style.HasData(base.GetSubObject(TodayHeaderStyleId) as Style); }
        [EditorBrowsable(EditorBrowsableState.Never)] 
        public void ResetTodayHeaderStyle() 
        {
            // only reset the element if it already exists
            Style style = base.GetSubObject(TodayHeaderStyleId) as Style;
            if (null == style)  
                return;

            style.Reset();
            base.UpdateDesigner(TodayHeaderStyleId);
        }
        #endregion // TodayHeaderStyle
        #region TimeSlotLabelStyle
        /// <summary>
        /// Sets a <see cref="Style"/> object that defines the appearance of the time slot labels on the left.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [LocalizedDescription("LC_WebDayView_P_TimeSlotLabelStyle")]
        public Infragistics.WebUI.Shared.Style TimeSlotLabelStyle
        {
            get
            {
                Style style = base.GetSubObject(TimeSlotLabelStyleId) as Style;
                if (null == style)
                {
                    style = new Style();
					this.InitializeStyle(TimeSlotLabelStyleId, style); 
                    base.SetSubObject(TimeSlotLabelStyleId, style);
                }
                return style;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)] 
        protected bool ShouldSerializeTimeSlotLabelStyle() { return Style.HasData(base.GetSubObject(TimeSlotLabelStyleId) as Style); }
        [EditorBrowsable(EditorBrowsableState.Never)] 
        public void ResetTimeSlotLabelStyle() 
        {
            // only reset the element if it already exists
            Style style = base.GetSubObject(TimeSlotLabelStyleId) as Style;
            if (null == style)  
                return;

            style.Reset();
            base.UpdateDesigner(TimeSlotLabelStyleId);
        }
        #endregion //TimeSlotLabelStyle
        #region TimeSlotLabelMinutesStyle
        /// <summary>
        /// Sets a <see cref="Style"/> object that defines the appearance of the time slot labels minutes portion, e.g. <strong>5:00</strong> pm.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [LocalizedDescription("LC_WebDayView_P_TimeSlotLabelMinutesStyle")]
        public Infragistics.WebUI.Shared.Style TimeSlotLabelMinutesStyle
        {
            get
            {
                Style style = base.GetSubObject(TimeSlotLabelMinutesStyleId) as Style;
                if (null == style)
                {
                    style = new Style();
					this.InitializeStyle(TimeSlotLabelMinutesStyleId, style); 
                    base.SetSubObject(TimeSlotLabelMinutesStyleId, style);
                }
                return style;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)] 
        protected bool ShouldSerializeTimeSlotLabelMinutesStyle() 
        { 
            return Style.HasData(base.GetSubObject(TimeSlotLabelMinutesStyleId) as Style); 
        }
        [EditorBrowsable(EditorBrowsableState.Never)] 
        public void ResetTimeSlotLabelMinutesStyle() 
        {
            // only reset the element if it already exists
            Style style = base.GetSubObject(TimeSlotLabelMinutesStyleId) as Style;
            if (null == style)  
                return;

            style.Reset();
            base.UpdateDesigner(TimeSlotLabelMinutesStyleId);
        }
        #endregion //TimeSlotLabelMinutesStyle
        #region AllDayEventAreaStyle
        /// <summary>
        /// Sets a <see cref="Style"/> object that defines the appearance of the area above the top time slot where all day events should be shown.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [LocalizedDescription("LC_WebDayView_P_AllDayEventAreaStyle")]
        public Infragistics.WebUI.Shared.Style AllDayEventAreaStyle
        {
            get
            {
                Style style = base.GetSubObject(AllDayEventAreaStyleId) as Style;
                if (null == style)
                {
                    style = new Style();
					this.InitializeStyle(AllDayEventAreaStyleId, style); 
                    base.SetSubObject(AllDayEventAreaStyleId, style);
                }
                return style;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)] 
        protected bool ShouldSerializeAllDayEventAreaStyle() { return Style.HasData(base.GetSubObject(AllDayEventAreaStyleId) as Style); }
        [EditorBrowsable(EditorBrowsableState.Never)] 
        public void ResetAllDayEventAreaStyle() 
        {
            // only reset the element if it already exists
            Style style = base.GetSubObject(AllDayEventAreaStyleId) as Style;
            if (null == style)  
                return;

            style.Reset();
            base.UpdateDesigner(AllDayEventAreaStyleId);
        }
        #endregion //AllDayEventAreaStlye
        #region AllDayEventAreaSelectedStyle
        /// <summary>
        /// Sets a <see cref="Style"/> object that defines the appearance of the area above the top time slot where all day events should be shown when selected.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [LocalizedDescription("LC_WebDayView_P_AllDayEventAreaSelectedStyle")]
        public Infragistics.WebUI.Shared.Style AllDayEventAreaSelectedStyle
        {
            get
            {
                Style style = base.GetSubObject(AllDayEventAreaSelectedStyleId) as Style;
                if (null == style)
                {
                    style = new Style();
					this.InitializeStyle(AllDayEventAreaSelectedStyleId, style); 
                    base.SetSubObject(AllDayEventAreaSelectedStyleId, style);
                }
                return style;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)] 
        protected bool ShouldSerializeAllDayEventAreaSelectedStyle() { return Style.HasData(base.GetSubObject(AllDayEventAreaSelectedStyleId) as Style); }
        [EditorBrowsable(EditorBrowsableState.Never)] 
        public void ResetAllDayEventAreaSelectedStyle() 
        {
            // only reset the element if it already exists
            Style style = base.GetSubObject(AllDayEventAreaSelectedStyleId) as Style;
            if (null == style)  
                return;

            style.Reset();
            base.UpdateDesigner(AllDayEventAreaSelectedStyleId);
        }
        #endregion //AllDayEventAreaSelectedStyle
        #region AllDayEventStyle
        /// <summary>
        /// Sets a <see cref="Style"/> object that defines the appearance of an all day event.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [LocalizedDescription("LC_WebDayView_P_AllDayEventStyle")]
        public Infragistics.WebUI.Shared.Style AllDayEventStyle
        {
            get
            {
                Style style = base.GetSubObject(AllDayEventStyleId) as Style;
                if (null == style)
                {
                    style = new Style();
					this.InitializeStyle(AllDayEventStyleId, style); 
                    base.SetSubObject(AllDayEventStyleId, style);
                }
                return style;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)] 
        protected bool ShouldSerializeAllDayEventStyle() { return Style.HasData(base.GetSubObject(AllDayEventStyleId) as Style); }
        [EditorBrowsable(EditorBrowsableState.Never)] 
        public void ResetAllDayEventStyle() 
        {
            // only reset the element if it already exists
            Style style = base.GetSubObject(AllDayEventStyleId) as Style;
            if (null == style)  
                return;

            style.Reset();
            base.UpdateDesigner(AllDayEventStyleId);
        }
        #endregion //AllDayEventStyle
        #region AllDayEventSelectedStyle
        /// <summary>
        /// Sets a <see cref="Style"/> object that defines the appearance of an all day event when selected.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [LocalizedDescription("LC_WebDayView_P_AllDayEventSelectedStyle")]
        public Infragistics.WebUI.Shared.Style AllDayEventSelectedStyle
        {
            get
            {
                Style style = base.GetSubObject(AllDayEventSelectedStyleId) as Style;
                if (null == style)
                {
                    style = new Style();
					this.InitializeStyle(AllDayEventSelectedStyleId, style); 
                    base.SetSubObject(AllDayEventSelectedStyleId, style);
                }
                return style;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)] 
        protected bool ShouldSerializeAllDayEventSelectedStyle() { return Style.HasData(base.GetSubObject(AllDayEventSelectedStyleId) as Style); }
        [EditorBrowsable(EditorBrowsableState.Never)] 
        public void ResetAllDayEventSelectedStyle() 
        {
            // only reset the element if it already exists
            Style style = base.GetSubObject(AllDayEventSelectedStyleId) as Style;
            if (null == style)  
                return;

            style.Reset();
            base.UpdateDesigner(AllDayEventSelectedStyleId);
        }
        #endregion //AllDayEventSelectedStyle
        #region ActivityEdgeStyle

        /// <summary>
		/// Style for the border and edges of all
		/// <see cref="Infragistics.WebUI.WebSchedule.Activity"/>
		/// .
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [LocalizedDescription("LC_WebDayView_P_ActivityEdgeStyle")]
        public Infragistics.WebUI.Shared.Style ActivityEdgeStyle
        {
            get
            {
                Style style = base.GetSubObject(ActivityEdgeStyleId) as Style;
                if (null == style)
                {
                    style = new Style();
					this.InitializeStyle(ActivityEdgeStyleId, style); 
                    base.SetSubObject(ActivityEdgeStyleId, style);
                }
                return style;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)] 
        protected bool ShouldSerializeActivityEdgeStyle() { return Style.HasData(base.GetSubObject(ActivityEdgeStyleId) as Style); }
        [EditorBrowsable(EditorBrowsableState.Never)] 
        public void ResetActivityEdgeStyle() 
        {
            // only reset the element if it already exists
            Style style = base.GetSubObject(ActivityEdgeStyleId) as Style;
            if (null == style)  
                return;

            style.Reset();
            base.UpdateDesigner(ActivityEdgeStyleId);
        }

        #endregion //ActivityEdgeStyle
        #region ActivityEdgeLeftStyle

        /// <summary>
		/// Style that defines the border and left edge of all 
		/// <see cref="Infragistics.WebUI.WebSchedule.Activity"/>
		/// .
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [LocalizedDescription("LC_WebDayView_P_ActivityEdgeLeftStyle")]
        public Infragistics.WebUI.Shared.Style ActivityEdgeLeftStyle
        {
            get
            {
                Style style = base.GetSubObject(ActivityEdgeLeftStyleId) as Style;
                if (null == style)
                {
                    style = new Style();
					this.InitializeStyle(ActivityEdgeLeftStyleId, style); 
                    base.SetSubObject(ActivityEdgeLeftStyleId, style);
                }
                return style;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)] 
        protected bool ShouldSerializeActivityEdgeLeftStyle() { return Style.HasData(base.GetSubObject(ActivityEdgeLeftStyleId) as Style); }
        [EditorBrowsable(EditorBrowsableState.Never)] 
        public void ResetActivityEdgeLeftStyle() 
        {
            // only reset the element if it already exists
            Style style = base.GetSubObject(ActivityEdgeLeftStyleId) as Style;
            if (null == style)  
                return;

            style.Reset();
            base.UpdateDesigner(ActivityEdgeLeftStyleId);
        }

        #endregion //ActivityEdgeLeftStyle
        #region ActivityHoverStyle
        /// <summary>
		/// Style that defines the border and edges of all 
		/// <see cref="Infragistics.WebUI.WebSchedule.Activity"/>
		/// .
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [LocalizedDescription("LC_WebDayView_P_ActivityHoverStyle")]
        public Infragistics.WebUI.Shared.Style ActivityHoverStyle
        {
            get
            {
                Style style = base.GetSubObject(ActivityHoverStyleId) as Style;
                if (null == style)
                {
                    style = new Style();
					this.InitializeStyle(ActivityHoverStyleId, style); 
                    base.SetSubObject(ActivityHoverStyleId, style);
                }
                return style;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)] 
        protected bool ShouldSerializeActivityHoverStyle() { return Style.HasData(base.GetSubObject(ActivityHoverStyleId) as Style); }
        [EditorBrowsable(EditorBrowsableState.Never)] 
        public void ResetActivityHoverStyle() 
        {
            // only reset the element if it already exists
            Style style = base.GetSubObject(ActivityHoverStyleId) as Style;
            if (null == style)  
                return;

            style.Reset();
            base.UpdateDesigner(ActivityHoverStyleId);
        }

        #endregion //ActivityHoverStyle
        #region ActivityEdgeBusyStyle
        /// <summary>
		/// Style that defines the border and edges of all 
		/// <see cref="Infragistics.WebUI.WebSchedule.Activity"/>
		/// when their status is <strong>BUSY</strong>.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [LocalizedDescription("LC_WebDayView_P_ActivityEdgeBusyStyle")]
        public Infragistics.WebUI.Shared.Style ActivityEdgeBusyStyle
        {
            get
            {
                Style style = base.GetSubObject(ActivityEdgeBusyStyleId) as Style;
                if (null == style)
                {
                    style = new Style();
					this.InitializeStyle(ActivityEdgeBusyStyleId, style); 
                    base.SetSubObject(ActivityEdgeBusyStyleId, style);
                }
                return style;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)] 
        protected bool ShouldSerializeActivityEdgeBusyStyle() { return Style.HasData(base.GetSubObject(ActivityEdgeBusyStyleId) as Style); }
        [EditorBrowsable(EditorBrowsableState.Never)] 
        public void ResetActivityEdgeBusyStyle() 
        {
            // only reset the element if it already exists
            Style style = base.GetSubObject(ActivityEdgeBusyStyleId) as Style;
            if (null == style)  
                return;

            style.Reset();
            base.UpdateDesigner(ActivityEdgeBusyStyleId);
        }
        #endregion //ActivityEdgeBusyStyle
        #region ActivityEdgeTentativeStyle
        /// <summary>
		/// Style that defines the border and edges of all 
		/// <see cref="Infragistics.WebUI.WebSchedule.Activity"/>
		/// when their status is <strong>TENTATIVE</strong>.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [LocalizedDescription("LC_WebDayView_P_ActivityEdgeTentativeStyle")]
        public Infragistics.WebUI.Shared.Style ActivityEdgeTentativeStyle
        {
            get
            {
                Style style = base.GetSubObject(ActivityEdgeTentativeStyleId) as Style;
                if (null == style)
                {
                    style = new Style();
					this.InitializeStyle(ActivityEdgeTentativeStyleId, style); 
                    base.SetSubObject(ActivityEdgeTentativeStyleId, style);
                }
                return style;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)] 
        protected bool ShouldSerializeActivityEdgeTentativeStyle() { return Style.HasData(base.GetSubObject(ActivityEdgeTentativeStyleId) as Style); }
        [EditorBrowsable(EditorBrowsableState.Never)] 
        public void ResetActivityEdgeTentativeStyle() 
        {
            // only reset the element if it already exists
            Style style = base.GetSubObject(ActivityEdgeTentativeStyleId) as Style;
            if (null == style)  
                return;

            style.Reset();
            base.UpdateDesigner(ActivityEdgeTentativeStyleId);
        }

        #endregion //ActivityEdgeTentativeStyle
        #region ActivityEdgeOutofOfficeStyle
        /// <summary>
		/// Style that defines the border and edges of all
		/// <see cref="Infragistics.WebUI.WebSchedule.Activity"/>
		/// when their status is <strong>Out-of-Office</strong>.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [LocalizedDescription("LC_WebDayView_P_ActivityEdgeOutofOfficeStyle")]
        public Infragistics.WebUI.Shared.Style ActivityEdgeOutofOfficeStyle
        {
            get
            {
                Style style = base.GetSubObject(ActivityEdgeOutofOfficeStyleId) as Style;
                if (null == style)
                {
                    style = new Style();
					this.InitializeStyle(ActivityEdgeOutofOfficeStyleId, style); 
                    base.SetSubObject(ActivityEdgeOutofOfficeStyleId, style);
                }
                return style;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)] 
        protected bool ShouldSerializeActivityEdgeOutofOfficeStyle() { return Style.HasData(base.GetSubObject(ActivityEdgeOutofOfficeStyleId) as Style); }
        [EditorBrowsable(EditorBrowsableState.Never)] 
        public void ResetActivityEdgeOutofOfficeStyle() 
        {
            // only reset the element if it already exists
            Style style = base.GetSubObject(ActivityEdgeOutofOfficeStyleId) as Style;
            if (null == style)  
                return;

            style.Reset();
            base.UpdateDesigner(ActivityEdgeOutofOfficeStyleId);
        }

        #endregion //ActivityEdgeOutofOfficeStyle
        #region ActivityEdgeFreeStyle
        /// <summary>
		/// Style that defines the border and edges of all 
		/// <see cref="Infragistics.WebUI.WebSchedule.Activity"/>
		/// when their status is <strong>Free</strong>.
        /// </summary>
        [LocalizedCategory("LC_Appearance")]
        [PersistenceMode(PersistenceMode.InnerProperty)]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        [LocalizedDescription("LC_WebDayView_P_ActivityEdgeFreeStyle")]
        public Infragistics.WebUI.Shared.Style ActivityEdgeFreeStyle
        {
            get
            {
                Style style = base.GetSubObject(ActivityEdgeFreeStyleId) as Style;
                if (null == style)
                {
                    style = new Style();
					this.InitializeStyle(ActivityEdgeFreeStyleId, style); 
                    base.SetSubObject(ActivityEdgeFreeStyleId, style);
                }
                return style;
            }
        }
        [EditorBrowsable(EditorBrowsableState.Never)] 
        protected bool ShouldSerializeActivityEdgeFreeStyle() { return Style.HasData(base.GetSubObject(ActivityEdgeFreeStyleId) as Style); }
        [EditorBrowsable(EditorBrowsableState.Never)] 
        public void ResetActivityEdgeFreeStyle() 
        {
            // only reset the element if it already exists
            Style style = base.GetSubObject(ActivityEdgeFreeStyleId) as Style;
            if (null == style)  
                return;

            style.Reset();
            base.UpdateDesigner(ActivityEdgeFreeStyleId);
        }

        #endregion //ActivityEdgeFreeStyle
		#endregion // Styles	
				
		#region ClientEvents
		[LocalizedDescription("LC_WebDayView_P_ClientEvents")]
		[LocalizedCategory("LC_Behavior")]
		[PersistenceMode(PersistenceMode.InnerProperty)]
		[TypeConverter(typeof(ExpandableObjectConverter))]
		public WebDayViewClientEvents ClientEvents
		{
			get
			{
				WebDayViewClientEvents wdve = base.GetSubObject("ClientEvents") as WebDayViewClientEvents;
				if (null == wdve)
				{
					// Created on first access and stored as a sub-object. CreateSubObject returns
					// this same instance when view state is restored under "ClientEvents".
					wdve = new WebDayViewClientEvents(this, IsTrackingViewState);
					this.SetSubObject("ClientEvents", wdve);
				}
				return wdve;
			}
		}
		#endregion //ClientEvents
        #endregion //Public Properties
        #region Protected Methods
  
        /// <summary>
        /// Returns "igdv_", which is the prefix used for this control's style names.
        /// </summary>
        protected override string ControlPrefix { get { return StylePrefix; } }

        #endregion //Protected Methods

		#region Base class overrides

		#region SetFrameInterval
		/// <summary>
		/// Sets the start and end date for a day view to cover the two preceding weeks and the visible days.
		/// </summary>
		protected override bool SetFrameInterval(FrameInterval frameInterval)
		{
			// The frame starts fourteen days before the active day and ends VisibleDays after it.
			// For example, with VisibleDays = 3 and an active day of the 20th, it runs from the
			// 6th to the 23rd (UTC).
			frameInterval.StartDateUTC = this.WebScheduleInfo.ActiveDayUtc.AddDays(-14);
			frameInterval.EndDateUTC = this.WebScheduleInfo.ActiveDayUtc.AddDays(VisibleDays);
			return true;
		}
		#endregion //SetFrameInterval

		#region Browsable(false) Events
		/// <summary>
		/// This property doesn't apply to the <see cref="Infragistics.WebUI.WebSchedule.WebDayView"/>.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public override bool Enabled
		{
			get
			{
				return base.Enabled;
			}
			set
			{
				base.Enabled = value;
			}
		}

		#endregion //Browsable(false) Events

		#region GetResourceCss
		/// <summary>
		/// A null name would throw on the Length check, so callers must pass a string.
		/// </summary>
		protected override string GetResourceCss( string cssStyleSheetName )
		{
			// we have only 1 style sheet - default for this one
			if ( cssStyleSheetName.Length > 0 && 
				 !DefaultResourceCss.Equals( cssStyleSheetName ) )
				 return null;

			return DefaultResourceCss;
		}
		#endregion //GetResourceCss

		#region GetControlType
		public override Type GetControlType()
		{
			return typeof( WebDayView );
		}
		#endregion //GetControlType
		#endregion //Base class overrides

		#region ISmartCallBack Implementation

		#region public StringWriter Render(Hashtable context)
		/// <summary>
		/// Answers a partial-page request. The context must hold the string values "operation" and
		/// "requestType"; a missing key yields null, which matches no branch.
		/// </summary>
		public StringWriter Render(Hashtable context)
		{
			String operation = (String)context["operation"];
			
			// content (sb) to return
			StringWriter returnValue = new StringWriter();

			// A "styles" request is answered before the operation is checked, so it returns the
			// styles array whatever the operation is.
			String requestType = (String)context["requestType"];

			//render appStyling
			if(requestType == "styles")
				return SmartCallback.GetStylesArray(this, this.WebAgent);

			// Only these three operations produce output; any other operation returns an empty
			// writer. Within them, "html" returns rendered markup and "json" returns the
			// renderer's control properties.
			if( operation == "Navigate" || operation == "ActiveDaySync" || operation == "ActivityUpdate" )
			{
				if( requestType == "html" )
				{
					// render html and then chop off the outer div
					// but we can't chop off the outer div if it does not start with a div which is the case when the
					// day view is rendered in FULL MODE.

					HtmlTextWriter htmlOut = new HtmlTextWriter(returnValue);

					// The renderer must exist before the fixed image names are set and the styles
					// are reset, because both steps work on this.renderer.
					this.EnsureRenderer();

					// update dayview renderer for rendering right rside scrollbar space
					this.SetupFixedImageNames();

					// reset appstyling...
					((WebDayViewRenderer)this.renderer).initStyles(WebAgent);

					this.renderer.RenderContents(htmlOut);

					string ss = returnValue.ToString();
					// The writer is replaced rather than cleared because the rendered text is
					// already copied into ss and only the trimmed markup must go back to the
					// caller.
					returnValue = new StringWriter();
                
					// check whether DayView is rendered in full mode (!)
					int divIndex   = ss.ToLower().IndexOf("div");
					// Both searches are case-insensitive through ToLower, so "DIV" and "div" match
					// alike. A missing tag gives -1, which then wins the divIndex < tableIndex
					// comparison.
					int tableIndex = ss.ToLower().IndexOf("table");

					// do chop off the outer div
					if (divIndex < tableIndex)
					{
						// Strips the outer wrapper only when a "div" appears before the first
						// "table" in the rendered markup; in full mode the markup starts with a
						// table and is returned unchanged. The first '>' ends the opening div tag,
						// and the last '<' starts its closing tag, so everything between them is
						// kept.
						int divEndElementIndex = ss.IndexOf(">");
						ss = ss.Remove(0, divEndElementIndex + 1); // remove the outer div
						int divStartElementIndex = ss.LastIndexOf("<");
						ss = ss.Remove(divStartElementIndex, ss.Length - divStartElementIndex);
					}

					returnValue.Write(ss);
				}

				else if( requestType == "json" )
				{
					returnValue.Write( ((WebDayViewRenderer) this.renderer).GetControlProps() );
				}
			}

			return returnValue;
		}
		#endregion Render

		#endregion //ISmartCallBack Implementation
	}
}
