// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.QatContextMenuToolsDialog that they use and the part's own files do
// not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class QatContextMenuToolsDialog : System.Windows.Forms.Form
	{
		public QatContextMenuToolsDialog(object toolbarsManager) {  }
	}
}
