// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.SpecialCommandMenuItemBase that they use and the part's own files do
// not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class SpecialCommandMenuItemBase : global::Infragistics.Win.UltraWinToolbars.MenuItemBase
	{
		protected internal virtual bool Enabled { get { return default(bool); } }
		protected internal virtual bool IsFirstInGroup { get { return default(bool); } }
		internal virtual bool IsSameMenuItem(global::Infragistics.Win.UltraWinToolbars.MenuItemBase menuItem) {  return default(bool); }
		public SpecialCommandMenuItemBase(global::Infragistics.Win.UltraWinToolbars.MenuAgentBase menuAgent) { this.MenuAgent = menuAgent; }
	}
}
