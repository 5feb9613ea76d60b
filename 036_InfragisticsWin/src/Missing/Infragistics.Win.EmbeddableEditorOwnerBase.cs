// Missing piece written from its callers: the members of the class
// Infragistics.Win.EmbeddableEditorOwnerBase that they use and the part's own files do not hold.
namespace Infragistics.Win
{
	public partial class EmbeddableEditorOwnerBase
	{
		public virtual void AccessibilityNotifyClients(object ownerContext, global::System.Windows.Forms.AccessibleEvents eventId) {  }
		public virtual bool DesignMode { get { return default(bool); } }
		public virtual global::Infragistics.Win.DefaultableBoolean DrawAsActive(object ownerContext) {  return default(global::Infragistics.Win.DefaultableBoolean); }
		public virtual bool EnterEditModeOnClick(object ownerContext) {  return default(bool); }
		public virtual bool GetAutoEdit(object ownerContext) {  return default(bool); }
		public virtual global::System.Windows.Forms.CharacterCasing GetCharacterCasing(object ownerContext) {  return default(global::System.Windows.Forms.CharacterCasing); }
		public virtual global::Infragistics.Win.AppStyling.ComponentRole GetComponentRole(object ownerContext) {  return default(global::Infragistics.Win.AppStyling.ComponentRole); }
		public virtual global::System.Windows.Forms.Control GetControl(object ownerContext) {  return default(global::System.Windows.Forms.Control); }
		public virtual global::System.Type GetDataType(object ownerContext) {  return default(global::System.Type); }
		public virtual global::Infragistics.Win.EmbeddableElementDisplayStyle GetDisplayStyle(object ownerContext) {  return default(global::Infragistics.Win.EmbeddableElementDisplayStyle); }
		public virtual global::Infragistics.Win.EmbeddableEditorBase GetEditor(object ownerContext) {  return default(global::Infragistics.Win.EmbeddableEditorBase); }
		public virtual object GetEditorContext(object ownerContext) {  return default(object); }
		public virtual global::Infragistics.Win.EmbeddableUIElementBase GetEditorElement(object ownerContext) {  return default(global::Infragistics.Win.EmbeddableUIElementBase); }
		public virtual void GetFormatInfo(object ownerContext, out string format, out global::System.IFormatProvider provider) { format = default(string); provider = default(global::System.IFormatProvider); }
		public virtual global::System.Windows.Forms.ImageList GetImageList(object ownerContext) {  return default(global::System.Windows.Forms.ImageList); }
		public virtual global::System.Drawing.Color GetImageTransparentColor(object ownerContext) {  return default(global::System.Drawing.Color); }
		public virtual bool GetMaskInfo(object ownerContext, out string mask, out global::Infragistics.Win.UltraWinMaskedEdit.MaskMode dataMode, out global::Infragistics.Win.UltraWinMaskedEdit.MaskMode displayMode, out global::Infragistics.Win.UltraWinMaskedEdit.MaskMode clipMode) { mask = default(string); dataMode = default(global::Infragistics.Win.UltraWinMaskedEdit.MaskMode); displayMode = default(global::Infragistics.Win.UltraWinMaskedEdit.MaskMode); clipMode = default(global::Infragistics.Win.UltraWinMaskedEdit.MaskMode); return default(bool); }
		public virtual bool GetMaxLength(object ownerContext, out int maxLength) { maxLength = default(int); return default(bool); }
		public virtual bool GetPasswordChar(object ownerContext, out char passwordChar) { passwordChar = default(char); return default(bool); }
		public virtual bool GetPromptChar(object ownerContext, out char promptChar) { promptChar = default(char); return default(bool); }
		public virtual bool GetSizeOfImages(object ownerContext, out global::System.Drawing.Size sizeOfImages) { sizeOfImages = default(global::System.Drawing.Size); return default(bool); }
	}
}
