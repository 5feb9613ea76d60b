// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.TextBoxTool that they use and the part's own files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class TextBoxTool : global::Infragistics.Win.UltraWinToolbars.TextEditorToolBase
	{
		public TextBoxTool(string key) : base( key ) {  }
		public virtual void InternalSetText(object currentEditText) {  }
		public virtual global::System.Windows.Forms.CharacterCasing CharacterCasing { get; set; }
		public virtual int MaxLength { get; set; }
		public virtual string PasswordChar { get; set; }
	}
}
