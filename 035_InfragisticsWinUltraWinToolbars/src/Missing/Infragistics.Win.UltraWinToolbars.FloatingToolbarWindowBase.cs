// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.FloatingToolbarWindowBase that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class FloatingToolbarWindowBase : System.Windows.Forms.Form
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea DockArea { get; set; }
		public virtual global::Infragistics.Win.UIElement UIElement { get; set; }
	}
}
