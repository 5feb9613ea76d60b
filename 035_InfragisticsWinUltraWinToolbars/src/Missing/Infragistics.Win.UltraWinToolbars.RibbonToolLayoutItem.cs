// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.RibbonToolLayoutItem that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonToolLayoutItem : global::Infragistics.Win.UltraWinToolbars.RibbonLayoutItemBase
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase Tool { get; set; }
		public virtual global::System.Drawing.Rectangle LastPosition { get; set; }
	}
}
