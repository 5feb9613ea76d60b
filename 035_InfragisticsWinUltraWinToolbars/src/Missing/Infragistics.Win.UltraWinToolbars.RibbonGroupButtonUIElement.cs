// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.RibbonGroupButtonUIElement that they use and the part's own files do
// not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonGroupButtonUIElement : global::Infragistics.Win.ButtonUIElementBase
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.RibbonGroup Group { get; set; }
	}
}
