// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinTabs.TabManager that they use and the part's own files do not hold, and the
// types declared with it.
namespace Infragistics.Win.UltraWinTabs
{
	public partial class TabManager
	{
		protected virtual global::Infragistics.Win.UltraWinTabs.TabGroupUIElement CreateNewTabAreaElement(global::Infragistics.Win.UIElement parentElement) {  return default(global::Infragistics.Win.UltraWinTabs.TabGroupUIElement); }
		protected virtual void DoubleClickTab(global::Infragistics.Win.UIElement element, global::Infragistics.Win.UltraWinTabs.ITabItem tab) {  }
		protected virtual bool DrawTabBorders(global::Infragistics.Win.UltraWinTabs.ITabItem tab, ref global::Infragistics.Win.UIElementDrawParams drawParams) {  return default(bool); }
		protected virtual global::Infragistics.Win.UIElement GetTabItemUIElement(global::Infragistics.Win.UltraWinTabs.ITabItem tab, global::Infragistics.Win.UIElement parentElement, global::Infragistics.Win.UIElement previousElement, global::Infragistics.Win.UltraWinTabs.TabState state) {  return default(global::Infragistics.Win.UIElement); }
		protected virtual global::System.Type GetTabItemUIElementType(global::Infragistics.Win.UltraWinTabs.ITabItem tab) {  return default(global::System.Type); }
		protected virtual bool IsPriorityTab(global::Infragistics.Win.UltraWinTabs.ITabItem tab) {  return default(bool); }
		protected virtual int MaximumSizeToFitAdjustment { get { return default(int); } }
		protected virtual void MouseLeaveTab(global::Infragistics.Win.UltraWinTabs.ITabItem tab) {  }
		protected virtual void ShouldDrawGlow(global::Infragistics.Win.UltraWinTabs.ITabItem tab, out bool shouldDraw, out global::System.Drawing.Color glowColor, out global::Infragistics.Win.GlowOrientation glowOrientation, out int circleExtentPercentage, out int firstFalloff, out int secondFalloff, out bool drawAmbientGlow) { shouldDraw = default(bool); glowColor = default(global::System.Drawing.Color); glowOrientation = default(global::Infragistics.Win.GlowOrientation); circleExtentPercentage = default(int); firstFalloff = default(int); secondFalloff = default(int); drawAmbientGlow = default(bool); }
		protected virtual bool ShouldSuppressTabHighlightGlow(global::Infragistics.Win.UltraWinTabs.ITabItem tab) {  return default(bool); }
		protected virtual bool ShowTabSeparators { get { return default(bool); } }
		protected virtual void TabClick(global::Infragistics.Win.UltraWinTabs.ITabItem tab) {  }
		protected virtual global::System.Drawing.Color TabItemSeparatorColor { get { return default(global::System.Drawing.Color); } }
		protected virtual global::System.Drawing.Color TabItemSeparatorColor2 { get { return default(global::System.Drawing.Color); } }
		protected virtual global::Infragistics.Win.IGControls.MenuStyle TabListContextMenuStyle { get { return default(global::Infragistics.Win.IGControls.MenuStyle); } }
		public virtual global::Infragistics.Win.UltraWinTabs.TabOrientation TabOrientationResolved { get; set; }
		public virtual global::Infragistics.Win.UltraWinTabs.ITabItem SelectedTabItem { get; set; }
		public event global::Infragistics.Win.UltraWinTabs.TabManager.SelectedTabItemChangingEventHandler SelectedTabItemChanging;
		public event global::Infragistics.Win.UltraWinTabs.TabManager.SelectedTabItemChangedEventHandler SelectedTabItemChanged;
		public event global::Infragistics.Win.UltraWinTabs.TabScrollingEventHandler TabScrolling;
		public event global::Infragistics.Win.UltraWinTabs.TabScrolledEventHandler TabScrolled;
		public virtual global::Infragistics.Win.UIElement GetUIElement(global::Infragistics.Win.UltraWinTabs.ITabItem selectedTab) {  return default(global::Infragistics.Win.UIElement); }
		public virtual global::Infragistics.Win.UltraWinTabs.ITabItem FirstDisplayedTabItem { get; set; }
		public virtual global::Infragistics.Win.UltraWinTabs.ITabItem LastSelectableTabItem { get; set; }
		public virtual global::Infragistics.Win.UltraWinTabs.ITabItem FirstSelectableTabItem { get; set; }
		public virtual object GetPreviousSelectableTabItem(global::Infragistics.Win.UltraWinTabs.ITabItem tab2, bool p1) {  return default(object); }
		public virtual object GetNextSelectableTabItem(global::Infragistics.Win.UltraWinTabs.ITabItem tab2, bool p1) {  return default(object); }
		public TabManager(global::Infragistics.Win.UltraWinTabs.ITabProvider tabProvider) {  }
		public virtual int InterTabSpacingResolved { get; set; }
		public virtual int SpaceAfterTabsResolved { get; set; }
		public virtual int SpaceBeforeTabsResolved { get; set; }
		public virtual global::Infragistics.Win.UltraWinTabs.TabState GetTabItemState(global::Infragistics.Win.UltraWinTabs.ITabItem tab) {  return default(global::Infragistics.Win.UltraWinTabs.TabState); }
		public virtual void DrawVisualStudio2005Tab(global::Infragistics.Win.UltraWinTabs.TabOrientation tabOrientationResolved, global::System.Drawing.Rectangle rect, ref global::Infragistics.Win.UIElementDrawParams drawParams, global::System.Drawing.Color baseColor, global::Infragistics.Win.UltraWinTabs.ITabItem tab) {  }
		public virtual object HotTrackTabItem { get; set; }
		public virtual global::System.Drawing.Size GetRequiredSize() {  return default(global::System.Drawing.Size); }
		public virtual global::System.Drawing.Size GetTabItemSize(global::Infragistics.Win.UltraWinTabs.ITabItem tab) {  return default(global::System.Drawing.Size); }
		public virtual global::System.Drawing.Size TabAreaSize { get; set; }
		public virtual global::Infragistics.Win.UIElementBorderStyle TabPageBorderStyle { get; set; }
		public virtual global::Infragistics.Win.UltraWinTabs.ITabItem FirstVisibleTabItem { get; set; }
		public virtual global::Infragistics.Win.UltraWinTabs.ITabItem GetNextVisibleTabItem(global::Infragistics.Win.UltraWinTabs.ITabItem selectedTab, bool p1) {  return default(global::Infragistics.Win.UltraWinTabs.ITabItem); }
		public virtual global::Infragistics.Win.UltraWinTabs.ITabItem GetPreviousVisibleTabItem(global::Infragistics.Win.UltraWinTabs.ITabItem selectedTab, bool p1) {  return default(global::Infragistics.Win.UltraWinTabs.ITabItem); }
		public virtual void DirtyFont() {  }
		public virtual void Dirty(bool invalidate, bool collection, bool metrics) {  }
		public virtual void DirtyTabItem(global::Infragistics.Win.UltraWinTabs.ITabItem tab, bool invalidate, bool textChanged, bool imageChanged) {  }
		public virtual void InvalidateTabItem(global::Infragistics.Win.UltraWinTabs.ITabItem tabItem) {  }
		public partial class SelectedTabItemChangedEventArgs
		{
			public virtual object TabItem { get; set; }
		}
		public partial class SelectedTabItemChangingEventArgs
		{
			public virtual object TabItem { get; set; }
			public virtual bool Cancel { get; set; }
		}
		public delegate void SelectedTabItemChangingEventHandler(object sender, global::Infragistics.Win.UltraWinTabs.TabManager.SelectedTabItemChangingEventArgs e);
		public delegate void SelectedTabItemChangedEventHandler(object sender, global::Infragistics.Win.UltraWinTabs.TabManager.SelectedTabItemChangedEventArgs e);
	}
}
