// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.SystemMenuTool that they use and the part's own files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class SystemMenuTool : global::Infragistics.Win.UltraWinToolbars.PopupMenuTool
	{
		public SystemMenuTool(string key) : base( key ) {  }
		public virtual object ActualOwner { get; set; }
		public virtual void DropDown(object ribbonContainer, global::System.Drawing.Point location, global::System.Drawing.Rectangle empty, object belowExclusionRect, bool p4, bool p5, object rightAlignedMenusResolved, bool p7, object p8) {  }
	}
}
