namespace Infragistics.Win.UltraWinToolbars
{
	partial class QuickAccessToolbarPositionUIElement
	{
		internal virtual void InitializeElement(global::Infragistics.Win.UltraWinToolbars.QuickAccessToolbarPositionMenuItem p0, global::Infragistics.Win.UIElement parentElement) {  }
	}
}
