// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.QuickAccessToolbarSettings that they use and the part's own files do
// not hold, and the types declared with it.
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
		public QuickAccessToolbarSettings(global::Infragistics.Win.UltraWinToolbars.QuickAccessToolbar quickAccessToolbar) {  }
		public virtual bool ShouldSerialize() {  return default(bool); }
		public virtual void Initialize(global::Infragistics.Win.UltraWinToolbars.QuickAccessToolbar quickAccessToolbar) {  }
	}
}
