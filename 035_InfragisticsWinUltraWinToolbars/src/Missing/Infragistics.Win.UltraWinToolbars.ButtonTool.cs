namespace Infragistics.Win.UltraWinToolbars
{
	partial class ButtonTool
	{
		public virtual bool OwnerIsMenuInternal { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarBase OwningToolbarInternal { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ToolbarsManagerInControl { get; set; }
		public virtual bool OwnerIsToolbarInternal { get; set; }
		public virtual bool IsVertical { get; set; }
		protected ButtonTool() { }
	}
}
