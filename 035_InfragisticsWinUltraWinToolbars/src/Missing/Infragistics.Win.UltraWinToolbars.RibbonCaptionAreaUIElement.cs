namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonCaptionAreaUIElement : global::Infragistics.Win.UIElement
	{
		public virtual global::System.Drawing.Rectangle captionAreaRectIncludingContextualTabGroups { get; set; }
	}
}
