// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.PopupRibbonGroupTool that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class PopupRibbonGroupTool : global::Infragistics.Win.UltraWinToolbars.PopupToolBase
	{
		public PopupRibbonGroupTool(string key) : base( key ) {  }
		public virtual object UnderlyingGroup { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.RibbonGroup Group { get; set; }
	}
}
