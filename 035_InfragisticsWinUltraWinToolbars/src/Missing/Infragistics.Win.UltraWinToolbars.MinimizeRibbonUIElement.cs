namespace Infragistics.Win.UltraWinToolbars
{
	partial class MinimizeRibbonUIElement
	{
		internal virtual void InitializeElement(global::Infragistics.Win.UltraWinToolbars.MinimizeRibbonMenuItem p0, global::Infragistics.Win.UIElement parentElement) {  }
	}
}
