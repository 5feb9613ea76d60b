// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.PopupControlBase that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class PopupControlBase : System.Windows.Forms.Control
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.RibbonGroupMenuAgent MenuAgent { get; set; }
		public virtual global::Infragistics.Win.UIElement ControlElement { get; set; }
	}
}
