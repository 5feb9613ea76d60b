namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ToolbarSettings : global::Infragistics.Win.UltraWinToolbars.ToolbarSettingsBase
	{
	}
}
