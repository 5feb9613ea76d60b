// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.ApplicationMenuArea that the part's own
// files call and the component family's absent base would supply.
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
