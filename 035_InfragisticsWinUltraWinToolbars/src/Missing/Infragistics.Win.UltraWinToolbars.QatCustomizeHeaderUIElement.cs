// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.QatCustomizeHeaderUIElement that they use and the part's own files
// do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	partial class QatCustomizeHeaderUIElement
	{
		internal virtual void InitializeElement(global::Infragistics.Win.UltraWinToolbars.QatCustomizeHeaderMenuItem qatCustomizeHeaderMenuItem, global::Infragistics.Win.UIElement parentElement) {  }
	}
}
