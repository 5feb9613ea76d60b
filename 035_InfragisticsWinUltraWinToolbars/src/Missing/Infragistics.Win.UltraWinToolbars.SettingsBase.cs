// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.SettingsBase that the part's own
// files call and the component family's absent base would supply.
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
