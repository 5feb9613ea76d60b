namespace Infragistics.Win.UltraWinToolbars
{
	public partial class SpecialPopupToolUIElement : global::Infragistics.Win.UltraWinToolbars.PopupToolUIElement
	{
		protected virtual void DrawImage(ref global::Infragistics.Win.UIElementDrawParams drawParams) {  }
		public SpecialPopupToolUIElement(global::Infragistics.Win.UIElement parent, global::Infragistics.Win.UltraWinToolbars.QuickCustomizeToolBase tool) {  }
	}
}
