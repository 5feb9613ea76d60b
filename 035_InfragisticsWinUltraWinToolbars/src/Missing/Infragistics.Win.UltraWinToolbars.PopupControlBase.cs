namespace Infragistics.Win.UltraWinToolbars
{
	public partial class PopupControlBase : System.Windows.Forms.Control
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.RibbonGroupMenuAgent MenuAgent { get; set; }
		public virtual global::Infragistics.Win.UIElement ControlElement { get; set; }
	}
}
