// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.RibbonMenuItemBase that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinToolbars
{
	partial class RibbonMenuItemBase
	{
		protected virtual global::Infragistics.Win.UIElement GetMenuUIElement(global::Infragistics.Win.UIElement parentElement, global::Infragistics.Win.UIElement previousElement) {  return default(global::Infragistics.Win.UIElement); }
		protected internal virtual global::System.Type GetMenuUIElementType() {  return default(global::System.Type); }
		protected internal virtual string Text { get { return default(string); } }
		public virtual global::Infragistics.Win.AppStyling.UIRole UIRole { get { return default(global::Infragistics.Win.AppStyling.UIRole); } }
		protected internal virtual bool IsCheckedAsVisible { get { return default(bool); } }
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager { get; set; }
	}
}
