// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinTabs.TabGroupUIElement that they use and the part's own files do not hold.
namespace Infragistics.Win.UltraWinTabs
{
	public partial class TabGroupUIElement : global::Infragistics.Win.UIElement
	{
	}
}
