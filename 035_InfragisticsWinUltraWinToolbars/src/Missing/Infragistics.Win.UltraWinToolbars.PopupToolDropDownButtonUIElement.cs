// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.PopupToolDropDownButtonUIElement that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class PopupToolDropDownButtonUIElement : global::Infragistics.Win.ButtonUIElementBase
	{
		public PopupToolDropDownButtonUIElement(global::Infragistics.Win.UltraWinToolbars.PopupToolUIElement p0, object tool) {  }
		public virtual void InitializeElement(object tool) {  }
	}
}
