namespace Infragistics.Win.UltraWinToolbars
{
	public partial class QuickCustomizeTool : global::Infragistics.Win.UltraWinToolbars.QuickCustomizeToolBase
	{
	}
}
