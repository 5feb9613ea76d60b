namespace Infragistics.Win.UltraWinToolbars
{
	public partial class RibbonTabEventArgs : System.EventArgs
	{
		public RibbonTabEventArgs(global::Infragistics.Win.UltraWinToolbars.RibbonTab p0) {  }
	}
}
