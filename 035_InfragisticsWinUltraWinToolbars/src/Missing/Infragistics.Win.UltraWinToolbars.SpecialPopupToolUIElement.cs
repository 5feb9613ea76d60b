// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.SpecialPopupToolUIElement that they use and the part's own files do
// not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class SpecialPopupToolUIElement : global::Infragistics.Win.UltraWinToolbars.PopupToolUIElement
	{
		protected virtual void DrawImage(ref global::Infragistics.Win.UIElementDrawParams drawParams) {  }
		public SpecialPopupToolUIElement(global::Infragistics.Win.UIElement parent, global::Infragistics.Win.UltraWinToolbars.QuickCustomizeToolBase tool) {  }
	}
}
