// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.RibbonCaptionAreaUIElement that they use and the part's own files do
// not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonCaptionAreaUIElement : global::Infragistics.Win.UIElement
	{
		public virtual global::System.Drawing.Rectangle captionAreaRectIncludingContextualTabGroups { get; set; }
	}
}
