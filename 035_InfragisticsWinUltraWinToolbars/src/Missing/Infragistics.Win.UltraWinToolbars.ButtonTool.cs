// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.ButtonTool that they use and the part's own files do not hold.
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
