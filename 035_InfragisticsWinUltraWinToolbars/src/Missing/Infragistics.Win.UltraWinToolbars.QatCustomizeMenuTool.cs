// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.QatCustomizeMenuTool that they use and the part's own files do not
// hold.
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
