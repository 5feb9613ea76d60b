namespace Infragistics.Win.UltraWinToolbars
{
	public partial class QatContextMenuToolsDialog : System.Windows.Forms.Form
	{
		public QatContextMenuToolsDialog(object toolbarsManager) {  }
	}
}
