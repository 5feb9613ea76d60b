namespace Infragistics.Win.UltraWinToolbars
{
	partial class QatCustomizeHeaderUIElement
	{
		internal virtual void InitializeElement(global::Infragistics.Win.UltraWinToolbars.QatCustomizeHeaderMenuItem p0, global::Infragistics.Win.UIElement parentElement) {  }
	}
}
