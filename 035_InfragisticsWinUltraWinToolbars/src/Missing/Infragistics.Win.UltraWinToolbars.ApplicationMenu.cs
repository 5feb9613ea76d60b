// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.ApplicationMenu that they use and the part's own files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ApplicationMenu : global::Infragistics.Shared.SubObjectBase
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.Ribbon Ribbon { get; set; }
		public virtual void HookupAllSubObjects() {  }
		public virtual void Initialize(global::Infragistics.Win.UltraWinToolbars.Ribbon ribbon) {  }
		public virtual bool IsOpen { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.MenuAgentBase MenuAgent { get; set; }
		public virtual void MarkInheritedItems() {  }
		public virtual bool VisibleResolved { get; set; }
		public virtual void CloseDropDown() {  }
		public ApplicationMenu(global::Infragistics.Win.UltraWinToolbars.Ribbon ribbon) {  }
		public virtual bool ShouldSerialize() {  return default(bool); }
		public virtual void Reset() {  }
		public virtual global::System.Windows.Forms.AccessibleObject ApplicationMenuButtonAccessibilityObject { get; set; }
		public virtual bool IsMenuAgentCreated { get; set; }
		public virtual void BringIntoView(global::Infragistics.Win.UltraWinToolbars.ToolBase toolBase) {  }
	}
}
