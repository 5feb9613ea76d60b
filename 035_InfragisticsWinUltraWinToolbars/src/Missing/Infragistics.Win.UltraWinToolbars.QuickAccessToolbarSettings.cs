// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.QuickAccessToolbarSettings that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class QuickAccessToolbarSettings : global::Infragistics.Win.UltraWinToolbars.ToolbarSettingsBase
	{
		public enum AppearanceIds
		{
			TopArea,
			BottomArea,
		}
		public virtual void MergeAppearance(AppearanceIds appearanceId, ref global::Infragistics.Win.AppearanceData appearance, ref global::Infragistics.Win.AppearancePropFlags requestedProps) {  }
		public virtual void Reset() {  }
		public QuickAccessToolbarSettings(global::Infragistics.Win.UltraWinToolbars.QuickAccessToolbar p0) {  }
		public virtual bool ShouldSerialize() {  return default(bool); }
		public virtual void Initialize(global::Infragistics.Win.UltraWinToolbars.QuickAccessToolbar p0) {  }
	}
}
