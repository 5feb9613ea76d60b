namespace Infragistics.Win.UltraWinToolbars
{
	public partial class FloatingToolbarWindowBase : System.Windows.Forms.Form
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea DockArea { get; set; }
		public virtual global::Infragistics.Win.UIElement UIElement { get; set; }
	}
}
