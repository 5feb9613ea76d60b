// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.PopupToolBase that they use and the part's own files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class PopupToolBase : global::Infragistics.Win.UltraWinToolbars.ToolBase
	{
		public PopupToolBase(string key) : base( key ) {  }
		protected PopupToolBase() {  }
		public override global::Infragistics.Win.AppStyling.UIRole UIRoleOnMenus { get { return default(global::Infragistics.Win.AppStyling.UIRole); } }
		public override global::Infragistics.Win.AppStyling.UIRole UIRoleOnRibbonGroups { get { return default(global::Infragistics.Win.AppStyling.UIRole); } }
		public override global::Infragistics.Win.AppStyling.UIRole UIRoleOnToolbars { get { return default(global::Infragistics.Win.AppStyling.UIRole); } }
		protected override global::System.Windows.Forms.AccessibleRole DefaultAccessibleRole { get { return default(global::System.Windows.Forms.AccessibleRole); } }
		protected override string DefaultAction { get { return default(string); } }
		protected internal override global::Infragistics.Win.UltraWinToolbars.ToolBase Clone(bool cloneNewInstance) {  return default(global::Infragistics.Win.UltraWinToolbars.ToolBase); }
		protected internal override global::System.Type GetToolbarUIElementType() {  return default(global::System.Type); }
		public virtual bool DisplayDropDownArrow { get; set; }
		public virtual bool IsOpen { get; set; }
		public virtual bool DisplayDropDownArrowSegmented { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.DropDownArrowStyle DropDownArrowStyle { get; set; }
		public virtual bool Checked { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.DropDownArrowStyle DropDownArrowStyleResolved { get; set; }
		public virtual bool IsOpening { get; set; }
		public virtual bool IsSegmentedDropDownArrowStyle { get; set; }
		public virtual void ClosePopup() {  }
		public virtual bool IsMenuAgentCreated { get; set; }
		public virtual object ArrowSize { get; set; }
		public virtual bool OverlapMenuBorders { get; set; }
		public virtual void RepositionDropDown(global::System.Drawing.Point point, global::System.Drawing.Rectangle rect) {  }
		public virtual global::System.Windows.Forms.Control GetDropDownOwner(global::Infragistics.Win.UltraWinToolbars.PopupToolUIElement popupToolUIElement) {  return default(global::System.Windows.Forms.Control); }
		public virtual void DropDown(global::System.Windows.Forms.Control tempControl, global::System.Drawing.Point point, global::System.Drawing.Rectangle rect, global::Infragistics.Win.DropDownPosition dropDownPosition, bool delay, bool closeIfAlreadyOpen, object rightAlignedMenusResolved, bool autocloseDropdown, object p8) {  }
		public virtual global::System.Drawing.Point GetDropDownPoint(global::System.Drawing.Rectangle rect) {  return default(global::System.Drawing.Point); }
	}
}
