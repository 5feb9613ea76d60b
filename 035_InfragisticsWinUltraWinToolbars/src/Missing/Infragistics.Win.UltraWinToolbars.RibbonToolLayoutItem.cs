// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.RibbonToolLayoutItem that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonToolLayoutItem : global::Infragistics.Win.UltraWinToolbars.RibbonLayoutItemBase
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase Tool { get; set; }
		public virtual global::System.Drawing.Rectangle LastPosition { get; set; }
	}
}
