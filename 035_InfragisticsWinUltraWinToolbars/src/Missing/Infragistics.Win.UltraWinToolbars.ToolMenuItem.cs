// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.ToolMenuItem that they use and the part's own files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ToolMenuItem : global::Infragistics.Win.UltraWinToolbars.MenuItemBase
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase Tool { get; set; }
		public virtual void Activate() {  }
		public virtual void Deactivate() {  }
	}
}
