namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ApplicationMenuArea
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.ApplicationMenu ApplicationMenu { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolsCollection Tools { get; set; }
		public virtual global::System.Windows.Forms.AccessibleObject AccessibilityObject { get; set; }
		public virtual dynamic SettingsResolved { get; set; }
	}
}
