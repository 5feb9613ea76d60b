// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.MenuSettings that they use and the part's own files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class MenuSettings : global::Infragistics.Win.UltraWinToolbars.SettingsBase
	{
		public MenuSettings(global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager) {  }
		public virtual bool ShouldSerialize() {  return default(bool); }
		public virtual bool ForceSerialization { get; set; }
		public virtual void Reset() {  }
	}
}
