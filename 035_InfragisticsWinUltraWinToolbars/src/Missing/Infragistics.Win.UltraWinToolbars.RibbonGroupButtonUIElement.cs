// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.RibbonGroupButtonUIElement that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonGroupButtonUIElement : global::Infragistics.Win.ButtonUIElementBase
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.RibbonGroup Group { get; set; }
	}
}
