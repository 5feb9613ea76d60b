// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.RibbonGroupSettings that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonGroupSettings : global::Infragistics.Win.UltraWinToolbars.SettingsBase
	{
		public virtual bool HasAppearance { get; set; }
		public virtual global::Infragistics.Win.Appearance Appearance { get; set; }
		public virtual void MergeAppearance(global::Infragistics.Win.UltraWinToolbars.RibbonGroupSettings.AppearanceIds appearanceId, ref global::Infragistics.Win.AppearanceData appearance, ref global::Infragistics.Win.AppearancePropFlags requestedProps) {  }
		public virtual void Initialize(global::Infragistics.Win.UltraWinToolbars.Ribbon p0) {  }
		public virtual bool HasToolAppearance { get; set; }
		public virtual global::Infragistics.Win.Appearance ToolAppearance { get; set; }
		public RibbonGroupSettings(global::Infragistics.Win.UltraWinToolbars.Ribbon p0) {  }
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
