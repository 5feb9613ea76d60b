namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonLayoutItemBase
	{
		public virtual global::System.Drawing.Rectangle LastPosition { get; set; }
	}
}
