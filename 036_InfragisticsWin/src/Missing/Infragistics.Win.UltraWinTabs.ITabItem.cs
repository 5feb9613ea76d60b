namespace Infragistics.Win.UltraWinTabs
{
	public partial interface ITabItem
	{
		global::System.Windows.Forms.AccessibleObject AccessibilityObject { get; set; }
		bool HotTrack { get; set; }
		bool Visible { get; set; }
		int Index { get; }
	}
}
