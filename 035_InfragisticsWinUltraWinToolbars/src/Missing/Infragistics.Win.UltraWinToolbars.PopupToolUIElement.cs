namespace Infragistics.Win.UltraWinToolbars
{
	partial class PopupToolUIElement
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManager { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase Tool { get; set; }
		protected PopupToolUIElement() { }
	}
}
