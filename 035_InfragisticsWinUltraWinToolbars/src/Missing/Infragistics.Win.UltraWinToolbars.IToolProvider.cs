namespace Infragistics.Win.UltraWinToolbars
{
	public partial interface IToolProvider
	{
	}
}
