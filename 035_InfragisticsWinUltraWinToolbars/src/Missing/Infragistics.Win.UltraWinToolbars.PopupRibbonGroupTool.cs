namespace Infragistics.Win.UltraWinToolbars
{
	public partial class PopupRibbonGroupTool : global::Infragistics.Win.UltraWinToolbars.PopupToolBase
	{
		public PopupRibbonGroupTool(string key) : base( key ) {  }
		public virtual object UnderlyingGroup { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.RibbonGroup Group { get; set; }
	}
}
