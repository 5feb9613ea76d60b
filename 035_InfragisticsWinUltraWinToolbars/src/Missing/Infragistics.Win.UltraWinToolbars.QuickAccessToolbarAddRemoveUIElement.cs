namespace Infragistics.Win.UltraWinToolbars
{
	partial class QuickAccessToolbarAddRemoveUIElement
	{
		internal virtual void InitializeElement(global::Infragistics.Win.UltraWinToolbars.QuickAccessToolbarAddRemoveMenuItem p0, global::Infragistics.Win.UIElement parentElement) {  }
	}
}
