// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.PopupControlContainer that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class PopupControlContainer : global::Infragistics.Win.UltraWinToolbars.PopupControlBase
	{
		public virtual global::Infragistics.Win.UIElement GetControlUIElement() {  return this.ControlElement; }
	}
}
