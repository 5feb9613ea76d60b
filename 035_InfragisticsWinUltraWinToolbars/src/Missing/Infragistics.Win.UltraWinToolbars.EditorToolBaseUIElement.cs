namespace Infragistics.Win.UltraWinToolbars
{
	partial class EditorToolBaseUIElement
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase PrimaryContext { get; set; }
		internal virtual dynamic ToolResizeEdges { get; set; }
		public virtual object childElementsCollection { get; set; }
	}
}
