// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.UltraTaskPaneToolbar that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class UltraTaskPaneToolbar : global::Infragistics.Win.UltraWinToolbars.UltraToolbar
	{
		internal virtual bool ShowHeaderLabelInToolbar { get { return false; } }
		internal virtual bool IsToolDisplayedInNavigationArea(global::Infragistics.Win.UltraWinToolbars.ToolBase tool) { return false; }
		internal virtual string HeaderMenuCaption { get { return string.Empty; } }
		internal virtual string HeaderLabelCaption { get { return string.Empty; } }
		public virtual void OnPagerControlCreated(global::Infragistics.Win.Pager.UltraPagerContentControl control) {  }
	}
}
