namespace Infragistics.Win.UltraWinToolbars
{
	public partial interface ILayoutItem
	{
		global::System.Drawing.Size PreferredSize { get; }
	}
}
