namespace Infragistics.Win.UltraWinToolbars
{
	public partial class PopupControlContainer : global::Infragistics.Win.UltraWinToolbars.PopupToolBase
	{
		public PopupControlContainer(string key) : base( key ) {  }
		public virtual global::Infragistics.Win.UIElement GetControlUIElement() {  return default(global::Infragistics.Win.UIElement); }
	}
}
