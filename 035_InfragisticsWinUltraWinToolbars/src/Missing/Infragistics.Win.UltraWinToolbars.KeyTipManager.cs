// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.KeyTipManager that the part's own
// files call and the component family's absent base would supply.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class KeyTipManager
	{
		public KeyTipManager(global::Infragistics.Win.UltraWinToolbars.Ribbon p0, global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager) {  }
		public virtual bool IsActive { get; set; }
		public virtual void HideKeyTips() {  }
		public virtual bool IsShowPending { get; set; }
		public virtual void ProcessKeyDuringPendingShow(object p0) {  }
		public virtual void ProcessEscKey() {  }
		public virtual void ShowKeyTipsAfterDelay() {  }
		public virtual void ShowKeyTips() {  }
		public virtual void ProcessKey(char ch) {  }
		public virtual bool TryHideKeyTips() {  return default(bool); }
	}
}
