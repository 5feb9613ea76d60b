namespace Infragistics.Win.UltraWinToolbars
{
	partial class StyleUtils
	{
	}
}
