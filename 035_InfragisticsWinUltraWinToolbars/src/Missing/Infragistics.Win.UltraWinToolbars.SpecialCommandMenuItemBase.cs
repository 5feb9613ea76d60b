// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.SpecialCommandMenuItemBase that the part's own
// files call and the component family's absent base would supply.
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
