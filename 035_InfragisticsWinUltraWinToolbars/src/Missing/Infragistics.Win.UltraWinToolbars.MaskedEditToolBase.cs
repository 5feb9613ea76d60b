// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.MaskedEditToolBase that the part's own
// files call and the component family's absent base would supply.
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
