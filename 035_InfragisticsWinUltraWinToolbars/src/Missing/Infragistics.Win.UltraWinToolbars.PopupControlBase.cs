// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.PopupControlBase that they use and the part's own files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class PopupControlBase : System.Windows.Forms.Control
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.RibbonGroupMenuAgent MenuAgent { get; set; }
		public virtual global::Infragistics.Win.UIElement ControlElement { get; set; }
	}
}
