// Missing piece written from its callers: the members of the interface
// Infragistics.Win.UltraWinTabs.ITabItem that they use and the part's own files do not hold.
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
