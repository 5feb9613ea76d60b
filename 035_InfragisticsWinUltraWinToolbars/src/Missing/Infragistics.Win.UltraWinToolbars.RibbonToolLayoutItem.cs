namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonToolLayoutItem : global::Infragistics.Win.UltraWinToolbars.RibbonLayoutItemBase
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase Tool { get; set; }
		public virtual global::System.Drawing.Rectangle LastPosition { get; set; }
	}
}
