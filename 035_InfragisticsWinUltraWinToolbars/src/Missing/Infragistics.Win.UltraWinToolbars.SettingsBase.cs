// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.SettingsBase that they use and the part's own files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class SettingsBase : global::Infragistics.Shared.SubObjectBase
	{
		public virtual bool HasHotTrackAppearance { get; set; }
		public virtual global::Infragistics.Win.Appearance HotTrackAppearance { get; set; }
		public virtual bool HasPressedAppearance { get; set; }
		public virtual global::Infragistics.Win.Appearance PressedAppearance { get; set; }
		public virtual bool HasToolAppearance { get; set; }
		public virtual global::Infragistics.Win.Appearance ToolAppearance { get; set; }
		public virtual bool HasAppearance { get; set; }
		public virtual global::Infragistics.Win.Appearance Appearance { get; set; }
		public virtual bool HasEditAppearance { get; set; }
		public virtual global::Infragistics.Win.Appearance EditAppearance { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.RibbonGroup Owner { get; set; }
	}
}
