// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.SpecialPopupToolUIElement that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class SpecialPopupToolUIElement : global::Infragistics.Win.UltraWinToolbars.PopupToolUIElement
	{
		protected virtual void DrawImage(ref global::Infragistics.Win.UIElementDrawParams drawParams) {  }
		public SpecialPopupToolUIElement(global::Infragistics.Win.UIElement parent, global::Infragistics.Win.UltraWinToolbars.QuickCustomizeToolBase tool) {  }
	}
}
