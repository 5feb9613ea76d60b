// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.MenuSettings that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class MenuSettings : global::Infragistics.Win.UltraWinToolbars.SettingsBase
	{
		public MenuSettings(global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager p0) {  }
		public virtual bool ShouldSerialize() {  return default(bool); }
		public virtual bool ForceSerialization { get; set; }
		public virtual void Reset() {  }
	}
}
