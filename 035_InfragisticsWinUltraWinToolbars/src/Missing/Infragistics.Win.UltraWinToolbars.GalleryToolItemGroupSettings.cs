// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.GalleryToolItemGroupSettings that they use and the part's own files
// do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class GalleryToolItemGroupSettings : global::Infragistics.Win.UltraWinToolbars.SettingsBase
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.GalleryToolItemGroupSettings Clone(global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool owningTool) {  return default(global::Infragistics.Win.UltraWinToolbars.GalleryToolItemGroupSettings); }
		public GalleryToolItemGroupSettings(global::Infragistics.Win.UltraWinToolbars.PopupGalleryTool owningTool) {  }
		public virtual bool ShouldSerialize() {  return default(bool); }
		public virtual void Reset() {  }
	}
}
