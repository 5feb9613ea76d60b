namespace Infragistics.Win.UltraWinToolbars
{
	public partial class NonInheritedRibbonTabs
	{
		public NonInheritedRibbonTabs(global::Infragistics.Win.UltraWinToolbars.RibbonTabCollection tabs) {  }
		public virtual int Count { get; set; }
		public virtual void Clear() {  }
	}
}
