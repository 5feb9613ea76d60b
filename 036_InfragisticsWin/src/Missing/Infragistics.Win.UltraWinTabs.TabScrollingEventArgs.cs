namespace Infragistics.Win.UltraWinTabs
{
	public partial class TabScrollingEventArgs : System.EventArgs
	{
		public virtual bool Cancel { get; set; }
	}
}
