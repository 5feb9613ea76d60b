// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.EditorToolBaseUIElement that they use and the part's own files do
// not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	partial class EditorToolBaseUIElement
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase PrimaryContext { get; set; }
		public virtual object childElementsCollection { get; set; }
	}
}
