namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ApplicationMenuFooterToolbarSettings : global::Infragistics.Win.UltraWinToolbars.SettingsBase
	{
	}
}
