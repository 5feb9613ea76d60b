namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ApplicationMenuFooterToolbar : global::Infragistics.Win.UltraWinToolbars.UltraToolbarBase
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.ApplicationMenu ApplicationMenu { get; set; }
	}
}
