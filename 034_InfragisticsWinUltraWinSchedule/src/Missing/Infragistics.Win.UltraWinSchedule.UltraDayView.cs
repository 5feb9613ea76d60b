// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinSchedule.UltraDayView that they use and the part's own files do not hold.
namespace Infragistics.Win.UltraWinSchedule
{
	partial class UltraDayView
	{
		global::Infragistics.Shared.UltraLicense global::Infragistics.Shared.IUltraLicensedComponent.License { get { return default(global::Infragistics.Shared.UltraLicense); } }
		public virtual bool HasEditAppearance { get { return this.EditAppearance != null; } }
		public virtual global::Infragistics.Win.Appearance EditAppearance { get; set; }
		private global::Infragistics.Win.UltraWinSchedule.UltraCalendarLook calendarLook;
		public virtual global::Infragistics.Win.UltraWinSchedule.UltraCalendarLook CalendarLook
		{
			get
			{
				if ( this.calendarLook == null )
					this.calendarLook = new global::Infragistics.Win.UltraWinSchedule.UltraCalendarLook();
				return this.calendarLook;
			}
			set { this.calendarLook = value; }
		}
		public virtual bool HasAppearance { get { return this.Appearance != null; } }
		public virtual global::Infragistics.Win.Appearance Appearance { get; set; }
		public virtual bool HasAllDayEventAreaAppearance { get { return this.AllDayEventAreaAppearance != null; } }
		public virtual global::Infragistics.Win.Appearance AllDayEventAreaAppearance { get; set; }
		public virtual bool HasTimeSlotDescriptorAppearance { get { return this.TimeSlotDescriptorAppearance != null; } }
		public virtual global::Infragistics.Win.Appearance TimeSlotDescriptorAppearance { get; set; }
		public virtual bool UseLargeFontOnHourElement { get; set; }
		public virtual bool ThemesActive { get; set; }
		public virtual global::Infragistics.Win.UltraWinSchedule.DayViewGroupingStyle groupingStyle { get; set; }
		public virtual global::Infragistics.Win.UltraWinSchedule.Owner ActiveOwner { get; set; }
		public virtual global::Infragistics.Win.UltraWinSchedule.Appointment autoCreatedAppointment { get; set; }
		public virtual void ConfigureColumnGroupScrollBar() {  }
		public virtual global::Infragistics.Win.UltraWinScrollBar.ScrollBarInfo columnGroupScrollBar { get; set; }
		public virtual void VerifyColumnGroupScrollPositions() {  }
		public virtual int columnScrollPosition { get; set; }
		public virtual int LargestColumnScrollPosition { get; set; }
		public virtual int LogicalGroupCount { get; set; }
		public virtual global::Infragistics.Win.UltraWinSchedule.DayViewColumnScrolling ColumnScrollingResolved { get; set; }
		public virtual int LogicalColumnCount { get; set; }
		public virtual global::System.DateTime GetDateAtLogicalColumn(int logicalColumnIndex) {  return default(global::System.DateTime); }
		public virtual global::Infragistics.Win.UltraWinSchedule.Owner GetOwnerAtLogicalColumn(int logicalColumnIndex) {  return default(global::Infragistics.Win.UltraWinSchedule.Owner); }
		public virtual bool initializing { get; set; }
		public virtual void FireEvent(global::Infragistics.Win.UltraWinSchedule.DayViewEventIds eventId, global::System.EventArgs e) {  }
		private global::Infragistics.Win.UltraWinSchedule.InPlaceApptEditManager inPlaceApptEditManager;
		internal global::Infragistics.Win.UltraWinSchedule.InPlaceApptEditManager InPlaceApptEditManager
		{
			get
			{
				if ( this.inPlaceApptEditManager == null )
					this.inPlaceApptEditManager = new global::Infragistics.Win.UltraWinSchedule.InPlaceApptEditManager();
				return this.inPlaceApptEditManager;
			}
		}
		public virtual void ResetColumnGroupScrollbarMetrics() {  }
		public virtual global::Infragistics.Win.UltraWinSchedule.UltraDayViewUIElement ControlUIElement { get; set; }
		public virtual int groupScrollPosition { get; set; }
		public virtual int LargestGroupScrollPosition { get; set; }
		public virtual bool NeedColumnGroupScrollBar { get; set; }
		public virtual global::Infragistics.Win.UltraWinSchedule.TimeSlotDescriptorAreaMetrics timeSlotDescriptorAreaMetrics { get; set; }
		public virtual int DayHeaderHeightMinimum { get; set; }
		private global::Infragistics.Win.UltraWinSchedule.AllDayEventManager allDayEventManager;
		internal global::Infragistics.Win.UltraWinSchedule.AllDayEventManager AllDayEventManager
		{
			get
			{
				if ( this.allDayEventManager == null )
					this.allDayEventManager = new global::Infragistics.Win.UltraWinSchedule.AllDayEventManager();
				return this.allDayEventManager;
			}
		}
		public virtual int OwnerHeaderHeight { get; set; }
		public virtual int TotalTimeSlots { get; set; }
		public virtual int TimeSlotHeight { get; set; }
		public virtual int MinimumVisibleTimeSlotsResolved { get; set; }
		internal virtual int DEFAULT_ALL_DAY_EVENT_AREA_HEIGHT { get; set; }
		public virtual int MinimumHeadingAreaHeight { get; set; }
		public virtual int timeSlotInterval { get; set; }
		bool global::Infragistics.Win.UltraWinSchedule.IEmbeddableEditorOwner.IsActivityInEditMode(global::Infragistics.Win.UltraWinSchedule.IEditableActivity act) {  return default(bool); }
	}
}
