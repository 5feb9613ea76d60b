namespace Infragistics.Win.UltraWinToolbars
{
	public partial class BeforeRibbonTabSelectedEventArgs : System.ComponentModel.CancelEventArgs
	{
		public BeforeRibbonTabSelectedEventArgs(global::Infragistics.Win.UltraWinToolbars.RibbonTab p0) {  }
	}
}
