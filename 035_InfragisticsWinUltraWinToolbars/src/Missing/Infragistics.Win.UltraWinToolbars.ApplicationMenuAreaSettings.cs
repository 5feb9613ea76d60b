namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ApplicationMenuAreaSettings : global::Infragistics.Win.UltraWinToolbars.SettingsBase
	{
	}
}
