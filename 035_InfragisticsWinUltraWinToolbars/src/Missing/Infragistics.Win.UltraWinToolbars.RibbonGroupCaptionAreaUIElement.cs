namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonGroupCaptionAreaUIElement : global::Infragistics.Win.UIElement
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.RibbonGroup Group { get; set; }
	}
}
