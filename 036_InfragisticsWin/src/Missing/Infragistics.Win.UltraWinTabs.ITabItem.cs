// Missing piece of part 036 (Infragistics.Win), written from its callers: the members of Infragistics.Win.UltraWinTabs.ITabItem that the part's own
// files call and the component family's absent base would supply.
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
