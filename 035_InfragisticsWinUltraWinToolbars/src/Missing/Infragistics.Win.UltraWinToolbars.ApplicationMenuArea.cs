// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.ApplicationMenuArea that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class ApplicationMenuArea
	{
		public virtual global::Infragistics.Win.UltraWinToolbars.ApplicationMenu ApplicationMenu { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolsCollection Tools { get; set; }
		public virtual global::System.Windows.Forms.AccessibleObject AccessibilityObject { get; set; }
		public virtual global::Infragistics.Win.UltraWinToolbars.ApplicationMenuAreaSettingsResolved SettingsResolved { get { if ( this.settingsResolved == null ) this.settingsResolved = new global::Infragistics.Win.UltraWinToolbars.ApplicationMenuAreaSettingsResolved( this ); return this.settingsResolved; } }
		private global::Infragistics.Win.UltraWinToolbars.ApplicationMenuAreaSettingsResolved settingsResolved;
	}
}
