/*
 * Renders a day view: it registers the view's styles with the web agent, serializes the settings
 * the client-side object needs into an ordered property list, and draws the HTML through a frame
 * element built from a DayViewRenderContext. The context is created lazily and cached;
 * RenderContents builds the frame from the current context and then sets resetContext, so later
 * reads build a fresh one from the view's state. GetControlProps and initStyles are internal entry
 * points that run the same property serialization and style setup outside a normal render pass.
 */
using System;
using System.Web;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Collections;
using Infragistics.WebUI.WebSchedule;
using Marshal = System.Runtime.InteropServices.Marshal;
using Infragistics.WebUI.Shared;
using Infragistics.WebUI.Shared.Render;

namespace Infragistics.WebUI.WebSchedule
{
	/// <summary>
	/// WebDayViewRenderer provides the basic rendering behavior necessary for rendering a WebDayView
	/// </summary>
	public class WebDayViewRenderer : WebUI.WebControls.SmartRenderer
    {
		#region Constructors

		/// <summary>
		/// Constructs a new instance of the WebDayViewRenderer class
		/// </summary>
		/// <param name="view">The view.</param>
		/// <param name="webAgent">The web agent.</param>
		public WebDayViewRenderer(WebDayView view, WebAgent webAgent) : base(view, webAgent) {}

		#endregion Constructors

		#region Properties

		/// <summary>
		/// Accesses the <see cref="WebDayView"/> instance that owns the renderer.
		/// </summary>
		private WebDayView View
		{
			get
			{
				// Uses as, so this is null if the owning control is not a WebDayView; the
				// constructor only accepts a WebDayView, so in normal use it is set.
				return this.smartWebControl as WebDayView;
			}
		}

		/// <summary>
		/// Cached render context read by both RenderControlProperties and RenderContents.
		/// </summary>
		private DayViewRenderContext context = null;
		/// <summary>
		/// Once RenderContents sets this, nothing here sets it back, so each later read of Context
		/// builds a new context.
		/// </summary>
		private bool resetContext = false;
		private DayViewRenderContext Context 
		{ 
			get
			{
				// Rebuilds on first use or whenever resetContext is set; a new context reflects
				// whatever the view holds at that moment.
				if ( this.context == null || resetContext )
				{
					this.context = new DayViewRenderContext( this.View, this );
				}

				return this.context;
			}
		}

		#endregion Properties

		#region Methods

		/// <summary>
		/// Initializes the styles collection
		/// </summary>
		/// <param name="webAgent">An instance of the WebAgent class</param>
		protected override void InitializeStyles(WebAgent webAgent)
		{
			WebDayView dayView = this.View;

			// Initialize the control's styles
			// 
			if (webAgent.EnableAppStylingResolved)
			{
				// If the app styling is enabled, use style roles instead
                webAgent.InitializeStyleRole(dayView.ControlStyle as Infragistics.WebUI.Shared.Style, (int)WebScheduleStyles.ControlStyle);

				// Role-based branch: each style is paired with a WebScheduleStyles value, while
				// the else branch pairs the same styles, in the same order, with
				// WebScheduleStyleClasses values, so a style added to one branch has to be added
				// to the other.
				webAgent.InitializeStyleRole(dayView.CaptionHeaderStyle, (int)WebScheduleStyles.CaptionHeaderStyle);
				webAgent.InitializeStyleRole(dayView.DayHeaderStyle, (int)WebScheduleStyles.DayHeaderStyle);
				webAgent.InitializeStyleRole(dayView.WorkingTimeSlotStyle, (int)WebScheduleStyles.WorkingTimeSlotStyle);
				webAgent.InitializeStyleRole(dayView.NonWorkingTimeSlotStyle, (int)WebScheduleStyles.NonWorkingTimeSlotStyle);
				webAgent.InitializeStyleRole(dayView.TodayHeaderStyle, (int)WebScheduleStyles.TodayHeaderStyle);
				webAgent.InitializeStyleRole(dayView.TimeSlotLabelStyle, (int)WebScheduleStyles.TimeSlotLabelStyle);
				webAgent.InitializeStyleRole(dayView.TimeSlotLabelMinutesStyle, (int)WebScheduleStyles.TimeSlotLabelMinutesStyle);
				webAgent.InitializeStyleRole(dayView.AllDayEventAreaStyle, (int)WebScheduleStyles.AllDayEventAreaStyle);
				webAgent.InitializeStyleRole(dayView.AllDayEventAreaSelectedStyle, (int)WebScheduleStyles.AllDayEventAreaSelectedStyle);
				webAgent.InitializeStyleRole(dayView.AllDayEventStyle, (int)WebScheduleStyles.AllDayEventStyle);
				webAgent.InitializeStyleRole(dayView.AllDayEventSelectedStyle, (int)WebScheduleStyles.AllDayEventSelectedStyle);

				webAgent.InitializeStyleRole(dayView.AppointmentStyle, (int)WebScheduleStyles.AppointmentStyle);
				webAgent.InitializeStyleRole(dayView.ActivityEdgeStyle, (int)WebScheduleStyles.ActivityEdgeStyle);
				webAgent.InitializeStyleRole(dayView.ActivityEdgeLeftStyle, (int)WebScheduleStyles.ActivityEdgeLeftStyle);
				webAgent.InitializeStyleRole(dayView.ActivityHoverStyle, (int)WebScheduleStyles.ActivityHoverStyle);
				webAgent.InitializeStyleRole(dayView.SelectedAppointmentStyle, (int)WebScheduleStyles.SelectedAppointmentStyle);

				// These edge styles are also sent to the client later in RenderControlProperties,
				// so they are registered before that list is built.
				webAgent.InitializeStyleRole(dayView.ActivityEdgeBusyStyle, (int)WebScheduleStyles.ActivityEdgeBusyStyle);
				webAgent.InitializeStyleRole(dayView.ActivityEdgeTentativeStyle, (int)WebScheduleStyles.ActivityEdgeTentativeStyle);
				webAgent.InitializeStyleRole(dayView.ActivityEdgeOutofOfficeStyle, (int)WebScheduleStyles.ActivityEdgeOutofOfficeStyle);
				webAgent.InitializeStyleRole(dayView.ActivityEdgeFreeStyle, (int)WebScheduleStyles.ActivityEdgeFreeStyle);
				webAgent.InitializeStyleRole(dayView.NavigationButtonStyle, (int)WebScheduleStyles.NavigationButtonStyle);
			}
			else
			{
				// if the app styling is not enabled use the style class names
				webAgent.InitializeStyle(dayView.ControlStyle as Infragistics.WebUI.Shared.Style, (int)WebScheduleStyleClasses.ControlStyle);

				webAgent.InitializeStyle(dayView.CaptionHeaderStyle, (int)WebScheduleStyleClasses.CaptionHeaderStyle);
				webAgent.InitializeStyle(dayView.DayHeaderStyle, (int)WebScheduleStyleClasses.DayHeaderStyle);
				webAgent.InitializeStyle(dayView.WorkingTimeSlotStyle, (int)WebScheduleStyleClasses.WorkingTimeSlotStyle);
				webAgent.InitializeStyle(dayView.NonWorkingTimeSlotStyle, (int)WebScheduleStyleClasses.NonWorkingTimeSlotStyle);
				webAgent.InitializeStyle(dayView.TodayHeaderStyle, (int)WebScheduleStyleClasses.TodayHeaderStyle);
				webAgent.InitializeStyle(dayView.TimeSlotLabelStyle, (int)WebScheduleStyleClasses.TimeSlotLabelStyle);
				webAgent.InitializeStyle(dayView.TimeSlotLabelMinutesStyle, (int)WebScheduleStyleClasses.TimeSlotLabelMinutesStyle);
				webAgent.InitializeStyle(dayView.AllDayEventAreaStyle, (int)WebScheduleStyleClasses.AllDayEventAreaStyle);
				webAgent.InitializeStyle(dayView.AllDayEventAreaSelectedStyle, (int)WebScheduleStyleClasses.AllDayEventAreaSelectedStyle);
				webAgent.InitializeStyle(dayView.AllDayEventStyle, (int)WebScheduleStyleClasses.AllDayEventStyle);
				webAgent.InitializeStyle(dayView.AllDayEventSelectedStyle, (int)WebScheduleStyleClasses.AllDayEventSelectedStyle);
				
				webAgent.InitializeStyle(dayView.AppointmentStyle, (int)WebScheduleStyleClasses.AppointmentStyle);
				webAgent.InitializeStyle(dayView.ActivityEdgeStyle, (int)WebScheduleStyleClasses.ActivityEdgeStyle);
				webAgent.InitializeStyle(dayView.ActivityEdgeLeftStyle, (int)WebScheduleStyleClasses.ActivityEdgeLeftStyle);
				webAgent.InitializeStyle(dayView.ActivityHoverStyle, (int)WebScheduleStyleClasses.ActivityHoverStyle);
				webAgent.InitializeStyle(dayView.SelectedAppointmentStyle, (int)WebScheduleStyleClasses.SelectedAppointmentStyle);
				
				webAgent.InitializeStyle(dayView.ActivityEdgeBusyStyle, (int)WebScheduleStyleClasses.ActivityEdgeBusyStyle);
				webAgent.InitializeStyle(dayView.ActivityEdgeTentativeStyle, (int)WebScheduleStyleClasses.ActivityEdgeTentativeStyle);
				webAgent.InitializeStyle(dayView.ActivityEdgeOutofOfficeStyle, (int)WebScheduleStyleClasses.ActivityEdgeOutofOfficeStyle);
				webAgent.InitializeStyle(dayView.ActivityEdgeFreeStyle, (int)WebScheduleStyleClasses.ActivityEdgeFreeStyle);
				webAgent.InitializeStyle(dayView.NavigationButtonStyle, (int)WebScheduleStyleClasses.NavigationButtonStyle);
			}

			// Base initialization runs only after the view's own styles are registered in
			// whichever branch applied.
			base.InitializeStyles(webAgent);
		}

		/// <summary>
		/// Renders the properties necessary for client side functionality. 
		/// Overrides the base class implementation as it requires special use.
		/// </summary>
		/// <param name="propertyList">
		/// String property array. Contains the values which will be used to initialize the client 
		/// side JavaScript object
		/// </param>
		/// <param name="buffer">
		/// StringBuilder buffer. Represents the string of property values which will be passed to 
		/// the client
		/// </param>
		protected override void RenderControlProperties(ArrayList propertyList, StringBuilder buffer)
		{
			WebDayView dayView = this.View;

			// Each Add fixes a position in the list the client object is initialized from, so
			// entries cannot be reordered, removed or inserted without a matching change on the
			// client side; the first entry is the schedule info control's client ID.
			propertyList.Add( dayView.WebScheduleInfo.ClientID ); //webScheduleInfo
			
			StringBuilder visibleDays = new StringBuilder();
			// Each visible day becomes year-month-day with a zero-based month, and days are joined
			// by the same hyphen, so the string must be read in groups of three: Year Y, Month 3,
			// Day 7 gives "Y-2-7", two days give six hyphen-separated numbers, and no visible days
			// give an empty string.
			for (int i = 0; i < Context.VisibleDays.Length; i++)
			{
				Infragistics.WebUI.Shared.SmartDate day = Context.VisibleDays[i];
				if (i>0)
					visibleDays.Append("-");

				visibleDays.Append(day.Year).Append("-").Append(day.Month-1).Append("-").Append( day.Day);
			}
			propertyList.Add( visibleDays.ToString() );    // visibleDays
			propertyList.Add(dayView.ActivityHeightMinimum);    // activityHeightMinimum
			propertyList.Add(dayView.ActivityWidthMinimum);    // activityWidthMinimum
			propertyList.Add((int)dayView.TimeSlotInterval);					// timeSlotInterval
			propertyList.Add( Context.ChildSlots );					// childSlots
			propertyList.Add( Context.View.ScrollPosition  );				// scrollPosition
			// When Context.swapTimeSlots is true the working slot is sent as 0 instead of
			// Context.StartWorkingSlot.
			propertyList.Add( Context.swapTimeSlots ? 0 : Context.StartWorkingSlot);	// startWorkingSlot
			propertyList.Add( Context.View.Section508Compliant  );			// section508Compliant
			propertyList.Add(Context.View.EnableKeyboardNavigation);			// enableKeyboardNavigation
			// navStart and navEnd are fixed constants, sent the same whatever the view's settings
			// are.
			int navStart = 00;
			int navEnd= 86400000;
			propertyList.Add(navStart);
			propertyList.Add(navEnd);
			propertyList.Add(dayView.EnableActivityMoving);
			propertyList.Add(dayView.EnableActivityResizing);
			propertyList.Add(dayView.EnableAutoActivityDialog);
			propertyList.Add(dayView.EnableInPlaceActivityEditing);
			propertyList.Add(dayView.Enabled);

			// Style objects are added as they are; their text in the buffer depends on the base
			// class's serialization.
			propertyList.Add(dayView.ActivityHoverStyle);
			propertyList.Add(dayView.AllDayEventAreaSelectedStyle);
			propertyList.Add(dayView.AllDayEventSelectedStyle);
			propertyList.Add(dayView.ActivityEdgeBusyStyle);
			propertyList.Add(dayView.ActivityEdgeTentativeStyle);
			propertyList.Add(dayView.ActivityEdgeOutofOfficeStyle);
			propertyList.Add(dayView.ActivityEdgeFreeStyle);
			propertyList.Add(dayView.SelectedAppointmentStyle);
			propertyList.Add(dayView.CaptionHeaderVisible);
			// Casts smartWebControl to WebScheduleViewBase rather than using View, and sends the
			// animation enum as its integer value.
			propertyList.Add((int)((WebUI.WebSchedule.WebScheduleViewBase)this.smartWebControl).NavigationAnimation);

			// The base call comes last, after every day view entry is already in the list.
			base.RenderControlProperties( propertyList, buffer );
		}

		/// <summary>
		/// Runs the same serialization outside a render pass and strips the last comma in the
		/// buffer, so "a,b," becomes "a,b"; if the buffer holds no comma, LastIndexOf returns -1
		/// and Remove throws ArgumentOutOfRangeException.
		/// </summary>
		internal string GetControlProps()
		{
			ArrayList props = new ArrayList();
			StringBuilder contents = new StringBuilder();

			this.RenderControlProperties( props, contents );
			contents.Remove( contents.ToString().LastIndexOf(",") , 1 );

			return contents.ToString() ;
		}

		/// <summary>
		/// Internal wrapper that lets other code in the assembly run the protected
		/// InitializeStyles.
		/// </summary>
		internal void initStyles(WebAgent webAgent)
		{
			this.InitializeStyles( webAgent );
		}
		
		/// <summary>
		/// Renders the basic control and pure HTML
		/// </summary>
		/// <param name="writer">
		/// An HtmlTextWriter to which the drawing instructions should be written
		/// </param>
		public override void RenderContents(HtmlTextWriter writer)
		{
			IUIHierarchyNode node = null;
			// The frame is built from the current context before resetContext is set; the node
			// handed back through the out parameter is not used here.
			DayViewFrameUie frame = new DayViewFrameUie( this.Context, null, out node );

			// reset the context so it will recalculate
			//
			this.resetContext = true;
			// Render is called after the flag is set, but the frame was already constructed from
			// the earlier context.
			frame.Render(writer);
		}

		#endregion Methods
    }
}
