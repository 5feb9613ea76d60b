// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.GalleryToolItemSettings that they use and the part's own files do
// not hold.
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
