namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonGroupButtonUIElement : global::Infragistics.Win.ButtonUIElementBase
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.RibbonGroup Group { get; set; }
	}
}
