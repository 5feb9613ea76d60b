// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.QatCustomizeMenuTool that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class QatCustomizeMenuTool : global::Infragistics.Win.UltraWinToolbars.PopupMenuTool
	{
		public QatCustomizeMenuTool(string key) : base( key ) {  }
		public virtual bool IsMenuAgentCreated { get; set; }
		public virtual void CloseDropDown(bool delay) {  }
		public QatCustomizeMenuTool(global::Infragistics.Win.UltraWinToolbars.UltraToolbar bumpedToolbar) {  }
	}
}
