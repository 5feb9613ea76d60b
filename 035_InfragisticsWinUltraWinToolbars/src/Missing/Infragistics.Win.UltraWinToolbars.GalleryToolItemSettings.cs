// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.GalleryToolItemSettings that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class GalleryToolItemSettings : global::Infragistics.Win.UltraWinToolbars.SettingsBase
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.GalleryToolItemSettings Clone(global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool owningTool) {  return default(global::Infragistics.Win.UltraWinToolbars.GalleryToolItemSettings); }
		public GalleryToolItemSettings(global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool owningTool) {  }
		public virtual bool ShouldSerialize() {  return default(bool); }
		public virtual void Reset() {  }
	}
}
