// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.ApplicationMenuFooterToolbar that they use and the part's own files
// do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ApplicationMenuFooterToolbar : global::Infragistics.Win.UltraWinToolbars.UltraToolbarBase
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.ApplicationMenu ApplicationMenu { get; set; }
	}
}
