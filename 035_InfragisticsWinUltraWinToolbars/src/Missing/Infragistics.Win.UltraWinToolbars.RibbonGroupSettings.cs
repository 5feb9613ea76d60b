// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.RibbonGroupSettings that they use and the part's own files do not
// hold, and the types declared with it.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonGroupSettings : global::Infragistics.Win.UltraWinToolbars.SettingsBase
	{
		public virtual bool HasAppearance { get; set; }
		public virtual global::Infragistics.Win.Appearance Appearance { get; set; }
		public virtual void MergeAppearance(global::Infragistics.Win.UltraWinToolbars.RibbonGroupSettings.AppearanceIds appearanceId, ref global::Infragistics.Win.AppearanceData appearance, ref global::Infragistics.Win.AppearancePropFlags requestedProps) {  }
		public virtual void Initialize(global::Infragistics.Win.UltraWinToolbars.Ribbon ribbon) {  }
		public virtual bool HasToolAppearance { get; set; }
		public virtual global::Infragistics.Win.Appearance ToolAppearance { get; set; }
		public RibbonGroupSettings(global::Infragistics.Win.UltraWinToolbars.Ribbon ribbon) {  }
		public virtual bool ShouldSerialize() {  return default(bool); }
		public virtual void Reset() {  }
		public enum AppearanceIds
		{
			HotTrackGroup = 0,
			PressedCollapsed = 1,
			Collapsed = 2,
			HotTrackCollapsed = 3,
			HotTrackCaption = 4,
			Caption = 5,
		}
	}
}
