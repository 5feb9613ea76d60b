namespace Infragistics.Win.UltraWinToolbars
{
	public partial class PopupToolDropDownButtonUIElement : global::Infragistics.Win.ButtonUIElementBase
	{
		public PopupToolDropDownButtonUIElement(global::Infragistics.Win.UltraWinToolbars.PopupToolUIElement p0, object tool) {  }
		public virtual void InitializeElement(object tool) {  }
	}
}
