// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.QuickAccessToolbarSettingsResolved that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class QuickAccessToolbarSettingsResolved
	{
		public virtual int PaddingTopResolved { get; set; }
		public virtual int PaddingBottomResolved { get; set; }
		public virtual int PaddingLeftResolved { get; set; }
		public virtual int PaddingRightResolved { get; set; }
		public virtual bool ShowToolTipsResolved { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolDisplayStyle ToolDisplayStyleResolved { get; set; }
		public virtual int ToolSpacingResolved { get; set; }
		public virtual bool UseLargeImagesResolved { get; set; }
		public QuickAccessToolbarSettingsResolved(global::Infragistics.Win.UltraWinToolbars.QuickAccessToolbar p0) {  }
	}
}
