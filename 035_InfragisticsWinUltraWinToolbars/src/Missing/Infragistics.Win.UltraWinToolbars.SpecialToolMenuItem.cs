// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.SpecialToolMenuItem that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class SpecialToolMenuItem : global::Infragistics.Win.UltraWinToolbars.MenuItemBase
	{
		protected internal virtual bool CanDisplayToolTip { get { return default(bool); } }
		internal virtual bool CanSetToolWidth { get { return default(bool); } }
		protected internal virtual void DisplayToolTip() {  }
		protected internal virtual bool IsCheckedAsVisible { get { return default(bool); } }
		protected internal virtual string ShortcutText { get { return default(string); } }
		public virtual global::Infragistics.Win.AppStyling.UIRole UIRole { get { return default(global::Infragistics.Win.AppStyling.UIRole); } }
		public SpecialToolMenuItem(global::Infragistics.Win.UltraWinToolbars.ToolBase tool) {  }
	}
}
