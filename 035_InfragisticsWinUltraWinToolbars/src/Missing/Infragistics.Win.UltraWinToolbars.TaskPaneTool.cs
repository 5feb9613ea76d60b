// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.TaskPaneTool that they use and the part's own files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class TaskPaneTool : global::Infragistics.Win.UltraWinToolbars.ToolBase
	{
		public TaskPaneTool(string key) : base( key ) {  }
		public override global::Infragistics.Win.AppStyling.UIRole UIRoleOnMenus { get { return default(global::Infragistics.Win.AppStyling.UIRole); } }
		public override global::Infragistics.Win.AppStyling.UIRole UIRoleOnRibbonGroups { get { return default(global::Infragistics.Win.AppStyling.UIRole); } }
		public override global::Infragistics.Win.AppStyling.UIRole UIRoleOnToolbars { get { return default(global::Infragistics.Win.AppStyling.UIRole); } }
		protected override global::System.Windows.Forms.AccessibleRole DefaultAccessibleRole { get { return default(global::System.Windows.Forms.AccessibleRole); } }
		protected override string DefaultAction { get { return default(string); } }
		protected internal override global::Infragistics.Win.UltraWinToolbars.ToolBase Clone(bool cloneNewInstance) {  return default(global::Infragistics.Win.UltraWinToolbars.ToolBase); }
		protected internal override global::System.Type GetToolbarUIElementType() {  return default(global::System.Type); }
	}
}
