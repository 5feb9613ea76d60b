namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ToolbarSettingsBase : global::Infragistics.Win.UltraWinToolbars.SettingsBase
	{
	}
}
