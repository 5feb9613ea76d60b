namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonTabItemToolbarSettings : global::Infragistics.Win.UltraWinToolbars.SettingsBase
	{
	}
}
