// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.RibbonGroupUIElement that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonGroupUIElement : global::Infragistics.Win.UIElement
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.RibbonGroup Group { get; set; }
	}
}
