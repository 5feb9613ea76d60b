// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.ButtonTool that the part's own
// files call and the component family's absent base would supply.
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
