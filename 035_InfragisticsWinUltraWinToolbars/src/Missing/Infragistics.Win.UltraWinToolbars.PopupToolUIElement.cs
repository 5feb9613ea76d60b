// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.PopupToolUIElement that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	partial class PopupToolUIElement
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase Tool { get; set; }
		protected PopupToolUIElement() { }
	}
}
