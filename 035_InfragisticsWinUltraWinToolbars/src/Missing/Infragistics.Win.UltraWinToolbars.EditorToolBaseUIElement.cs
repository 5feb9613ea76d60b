// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.EditorToolBaseUIElement that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	partial class EditorToolBaseUIElement
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase PrimaryContext { get; set; }
		public virtual object childElementsCollection { get; set; }
	}
}
