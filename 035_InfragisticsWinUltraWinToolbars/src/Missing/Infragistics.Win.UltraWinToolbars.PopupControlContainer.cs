namespace Infragistics.Win.UltraWinToolbars
{
	public partial class PopupControlContainer : global::Infragistics.Win.UltraWinToolbars.PopupControlBase
	{
		public virtual global::Infragistics.Win.UIElement GetControlUIElement() {  return this.ControlElement; }
	}
}
