// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.TextEditorToolBase that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class TextEditorToolBase : global::Infragistics.Win.UltraWinToolbars.EditorToolBase
	{
		public TextEditorToolBase(string key) : base( key ) {  }
	}
}
