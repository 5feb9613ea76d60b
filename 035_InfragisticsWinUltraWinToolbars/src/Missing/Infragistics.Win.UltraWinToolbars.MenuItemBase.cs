// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.MenuItemBase that they use and the part's own files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class MenuItemBase
	{
		protected internal virtual bool CanActivate { get { return default(bool); } }
		protected internal virtual void DropDown(global::System.Windows.Forms.Control owningControl, global::System.Drawing.Point point, global::System.Drawing.Rectangle exclusionRect, global::Infragistics.Win.DropDownPosition dropDownPosition, bool delay, bool closeIfAlreadyOpen, bool alignRight, bool autocloseDropdown) {  }
		protected virtual global::Infragistics.Win.UIElement GetMenuUIElement(global::Infragistics.Win.UIElement parentElement, global::Infragistics.Win.UIElement previousElement) {  return default(global::Infragistics.Win.UIElement); }
		protected internal virtual global::System.Type GetMenuUIElementType() {  return default(global::System.Type); }
		protected internal virtual global::System.Drawing.Size GetTextSize() {  return default(global::System.Drawing.Size); }
		protected internal virtual global::System.Drawing.Size GetTextSize(ref global::Infragistics.Win.AppearanceData appearance) {  return default(global::System.Drawing.Size); }
		internal virtual bool IsLabelHeader { get { return default(bool); } }
		internal virtual bool IsSameMenuItem(global::Infragistics.Win.UltraWinToolbars.MenuItemBase menuItem) {  return default(bool); }
		protected internal virtual void ResolveAppearance(ref global::Infragistics.Win.AppearanceData appearance, ref global::Infragistics.Win.AppearancePropFlags requestedProps, bool drawAsActive) {  }
		protected internal virtual string Text { get { return default(string); } }
		public virtual global::Infragistics.Win.AppStyling.UIRole UIRole { get { return default(global::Infragistics.Win.AppStyling.UIRole); } }
		public virtual global::Infragistics.Win.UltraWinToolbars.MenuAgentBase MenuAgent { get; set; }
		public virtual void Activate() {  }
		protected internal virtual void OnClick() {  }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase Tool { get; set; }
	}
}
