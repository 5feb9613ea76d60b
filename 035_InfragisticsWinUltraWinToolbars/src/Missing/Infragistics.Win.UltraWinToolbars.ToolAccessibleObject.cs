namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ToolAccessibleObject
	{
	}
}
