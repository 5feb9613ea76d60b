// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.KeyTipManager that they use and the part's own files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class KeyTipManager
	{
		public KeyTipManager(global::Infragistics.Win.UltraWinToolbars.Ribbon ribbon, global::Infragistics.Win.UltraWinToolbars.UltraToolbarsManager toolbarsManager) {  }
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
