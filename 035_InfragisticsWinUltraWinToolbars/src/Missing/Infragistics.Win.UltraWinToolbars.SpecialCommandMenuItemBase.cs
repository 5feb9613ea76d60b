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
