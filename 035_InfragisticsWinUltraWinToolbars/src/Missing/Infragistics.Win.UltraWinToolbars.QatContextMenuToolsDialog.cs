// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.QatContextMenuToolsDialog that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class QatContextMenuToolsDialog : System.Windows.Forms.Form
	{
		public QatContextMenuToolsDialog(object toolbarsManager) {  }
	}
}
