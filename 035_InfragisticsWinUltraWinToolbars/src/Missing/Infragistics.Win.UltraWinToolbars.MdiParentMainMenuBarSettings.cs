namespace Infragistics.Win.UltraWinToolbars
{
	public partial class MdiParentMainMenuBarSettings : global::Infragistics.Win.UltraWinToolbars.SettingsBase
	{
	}
}
