// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.QuickCustomizeToolBase that they use and the part's own files do not
// hold, and the types declared with it.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class QuickCustomizeToolBase : global::Infragistics.Win.UltraWinToolbars.PopupToolBase
	{
		public QuickCustomizeToolBase(string key) : base( key ) {  }
		internal virtual global::Infragistics.Win.UltraWinToolbars.MenuAgentBase CreateMenuAgent() {  return default(global::Infragistics.Win.UltraWinToolbars.MenuAgentBase); }
		protected internal virtual void RefreshDropDownContents() {  }
		public virtual global::Infragistics.Win.UltraWinToolbars.UltraToolbar Toolbar { get; set; }
		public virtual void ShowPopup(global::System.Drawing.Point p) {  }
		public QuickCustomizeToolBase(global::Infragistics.Win.UltraWinToolbars.UltraToolbarBase toolbar) {  }
		protected QuickCustomizeToolBase() { }
	}
}
namespace Infragistics.Win.UltraWinToolbars
{
	partial class QuickCustomizeToolBase
	{
		/// <summary>Closes the tool's drop down.</summary>
		internal void CloseDropDown()
		{
			if ( this.MenuAgent != null )
				this.MenuAgent.CloseDropDown( false );
		}
	}
}
