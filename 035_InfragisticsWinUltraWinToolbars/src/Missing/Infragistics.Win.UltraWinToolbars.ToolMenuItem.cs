namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ToolMenuItem : global::Infragistics.Win.UltraWinToolbars.MenuItemBase
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase Tool { get; set; }
		public virtual void Activate() {  }
		public virtual void Deactivate() {  }
	}
}
