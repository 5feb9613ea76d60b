// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.QuickAccessToolbarSettingsResolved that they use and the part's own
// files do not hold.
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
		public QuickAccessToolbarSettingsResolved(global::Infragistics.Win.UltraWinToolbars.QuickAccessToolbar quickAccessToolbar) {  }
	}
}
