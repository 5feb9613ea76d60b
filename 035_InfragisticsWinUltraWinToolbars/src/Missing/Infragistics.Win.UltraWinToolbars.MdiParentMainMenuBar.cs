// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.MdiParentMainMenuBar that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class MdiParentMainMenuBar : global::Infragistics.Win.UltraWinToolbars.UltraToolbar
	{
		public virtual sbyte Height { get; set; }
		public virtual object Tab { get; set; }
	}
}
