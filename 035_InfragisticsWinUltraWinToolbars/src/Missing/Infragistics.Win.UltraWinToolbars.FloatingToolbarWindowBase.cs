// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.FloatingToolbarWindowBase that they use and the part's own files do
// not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class FloatingToolbarWindowBase : System.Windows.Forms.Form
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea DockArea { get; set; }
		public virtual global::Infragistics.Win.UIElement UIElement { get; set; }
	}
}
