namespace Infragistics.Win.UltraWinToolbars
{
	public partial class TextEditorToolBase : global::Infragistics.Win.UltraWinToolbars.EditorToolBase
	{
		public TextEditorToolBase(string key) : base( key ) {  }
	}
}
