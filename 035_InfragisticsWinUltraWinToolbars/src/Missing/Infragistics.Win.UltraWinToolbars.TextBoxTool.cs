// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.TextBoxTool that the part's own
// files call and the component family's absent base would supply.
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
