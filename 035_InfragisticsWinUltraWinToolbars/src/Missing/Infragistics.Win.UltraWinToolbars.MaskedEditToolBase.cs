// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.MaskedEditToolBase that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class MaskedEditToolBase : global::Infragistics.Win.UltraWinToolbars.TextEditorToolBase
	{
		public MaskedEditToolBase(string key) : base( key ) {  }
		public virtual string MaskInputResolved { get; set; }
		public virtual global::Infragistics.Win.UltraWinMaskedEdit.MaskMode MaskDisplayMode { get; set; }
		public virtual global::Infragistics.Win.UltraWinMaskedEdit.MaskMode MaskClipMode { get; set; }
		public virtual char PromptChar { get; set; }
	}
}
