namespace Infragistics.Win.UltraWinToolbars
{
	public partial class MdiParentMainMenuBar : global::Infragistics.Win.UltraWinToolbars.UltraToolbar
	{
		public virtual sbyte Height { get; set; }
		public virtual object Tab { get; set; }
	}
}
