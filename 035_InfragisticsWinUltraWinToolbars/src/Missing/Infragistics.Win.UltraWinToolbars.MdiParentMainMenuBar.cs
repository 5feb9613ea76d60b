// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.MdiParentMainMenuBar that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class MdiParentMainMenuBar : global::Infragistics.Win.UltraWinToolbars.UltraToolbar
	{
		public virtual sbyte Height { get; set; }
		public virtual object Tab { get; set; }
	}
}
