// Missing piece written from its callers: the members of the class Infragistics.Win.EmbeddableEditorBase
// that they use and the part's own files do not hold.
namespace Infragistics.Win
{
	public partial class EmbeddableEditorBase
	{
		public virtual bool IsInEditMode { get; set; }
		public virtual global::Infragistics.Win.EmbeddableUIElementBase ElementBeingEdited { get; set; }
		/// <summary>
		/// True while the editor is in edit mode and the control of the element being edited (or its
		/// edit control inside it) has the focus.
		/// </summary>
		public virtual bool Focused
		{
			get
			{
				if ( !this.IsInEditMode || this.ElementBeingEdited == null )
					return false;
				global::System.Windows.Forms.Control control = this.ElementBeingEdited.Control;
				return control != null && control.ContainsFocus;
			}
		}
		public virtual object CurrentEditText { get; set; }
		public virtual object Value { get; set; }
		public virtual bool IsValid { get; set; }
		public virtual bool CanEditType(global::System.Type editType) {  return default(bool); }
		public virtual bool IsInputKey(global::System.Windows.Forms.Keys keyData) {  return default(bool); }
		public virtual bool EnterEditMode(global::Infragistics.Win.EmbeddableUIElementBase embeddableUIElementBase) {  return default(bool); }
		public virtual bool SupportsSelectableText { get; set; }
		public virtual int SelectionStart { get; set; }
		public virtual object SelectionLength { get; set; }
		public virtual object TextLength { get; set; }
		public virtual bool IsDroppedDown { get; set; }
		public virtual void CloseUp() {  }
		public virtual bool ExitEditMode(bool forceExit, bool applyChanges) {  return default(bool); }
	}
}
