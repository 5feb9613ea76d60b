// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.PopupToolDropDownButtonUIElement that they use and the part's own
// files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class PopupToolDropDownButtonUIElement : global::Infragistics.Win.ButtonUIElementBase
	{
		public PopupToolDropDownButtonUIElement(global::Infragistics.Win.UltraWinToolbars.PopupToolUIElement popupToolUIElement, object tool) {  }
		public virtual void InitializeElement(object tool) {  }
	}
}
