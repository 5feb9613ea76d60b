namespace Infragistics.Win.UltraWinToolbars
{
	partial class EditorToolBaseUIElement
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase PrimaryContext { get; set; }
		public virtual object childElementsCollection { get; set; }
	}
}
