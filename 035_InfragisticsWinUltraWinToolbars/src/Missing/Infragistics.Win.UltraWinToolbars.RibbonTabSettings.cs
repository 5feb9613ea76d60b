// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.RibbonTabSettings that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonTabSettings : global::Infragistics.Win.UltraWinToolbars.SettingsBase
	{
		public virtual bool HasSelectedAppearance { get; set; }
		public virtual global::Infragistics.Win.Appearance SelectedAppearance { get; set; }
		public virtual bool HasClientAreaAppearance { get; set; }
		public virtual global::Infragistics.Win.Appearance ClientAreaAppearance { get; set; }
		public virtual bool HasAppearance { get; set; }
		public virtual global::Infragistics.Win.Appearance Appearance { get; set; }
		public virtual void Initialize(global::Infragistics.Win.UltraWinToolbars.Ribbon ribbon) {  }
		public RibbonTabSettings(global::Infragistics.Win.UltraWinToolbars.Ribbon ribbon) {  }
		public virtual bool ShouldSerialize() {  return default(bool); }
		public virtual void Reset() {  }
	}
}
