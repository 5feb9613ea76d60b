namespace Infragistics.Win.UltraWinSchedule
{
	partial class UltraDayView
	{
		global::Infragistics.Shared.UltraLicense global::Infragistics.Shared.IUltraLicensedComponent.License { get { return default(global::Infragistics.Shared.UltraLicense); } }
		public virtual bool HasEditAppearance { get; set; }
		public virtual dynamic EditAppearance { get; set; }
		public virtual dynamic CalendarLook { get; set; }
		public virtual bool HasAppearance { get; set; }
		public virtual global::Infragistics.Win.Appearance Appearance { get; set; }
		internal virtual dynamic AllDayEventUIElement { get; set; }
		public virtual bool HasAllDayEventAreaAppearance { get; set; }
		public virtual dynamic AllDayEventAreaAppearance { get; set; }
		internal virtual dynamic VisualStudio2005ColorTable { get; set; }
		public virtual bool HasTimeSlotDescriptorAppearance { get; set; }
		public virtual dynamic TimeSlotDescriptorAppearance { get; set; }
		public virtual bool UseLargeFontOnHourElement { get; set; }
		internal virtual dynamic HourUIElement { get; set; }
		public virtual bool ThemesActive { get; set; }
		internal virtual dynamic Outlook2003Colors { get; set; }
		public virtual object groupingStyle { get; set; }
		internal virtual dynamic DayViewGroupingStyle { get; set; }
		internal virtual dynamic DayHeaderUIElement { get; set; }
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
		internal virtual dynamic DayViewScrollType { get; set; }
		public virtual bool initializing { get; set; }
		internal virtual dynamic DayViewEventIds { get; set; }
		public virtual void FireEvent(object eventId, global::System.EventArgs e) {  }
		public virtual dynamic InPlaceApptEditManager { get; set; }
		public virtual void ResetColumnGroupScrollbarMetrics() {  }
		public virtual dynamic ControlUIElement { get; set; }
		public virtual int groupScrollPosition { get; set; }
		public virtual int LargestGroupScrollPosition { get; set; }
		public virtual bool NeedColumnGroupScrollBar { get; set; }
		public virtual global::Infragistics.Win.UltraWinSchedule.TimeSlotDescriptorAreaMetrics timeSlotDescriptorAreaMetrics { get; set; }
		public virtual int DayHeaderHeightMinimum { get; set; }
		public virtual dynamic AllDayEventManager { get; set; }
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
