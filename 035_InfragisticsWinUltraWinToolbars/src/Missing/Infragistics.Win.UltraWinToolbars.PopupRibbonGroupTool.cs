// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.PopupRibbonGroupTool that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class PopupRibbonGroupTool : global::Infragistics.Win.UltraWinToolbars.PopupToolBase
	{
		public PopupRibbonGroupTool(string key) : base( key ) {  }
		public virtual object UnderlyingGroup { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.RibbonGroup Group { get; set; }
	}
}
