// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.UltraToolbar that they use and the part's own files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	public partial class UltraToolbar : global::Infragistics.Win.UltraWinToolbars.UltraToolbarBase
	{
		public virtual object TearawayToolOwner { get; set; }
		public virtual void RemoveRootPopupGroupTool(bool p0) {  }
		public virtual void CloseOpenSubmenuTools(object p0) {  }
		public virtual bool VisibleResolved { get; set; }
		/// <summary>Creates the toolbar with the key.</summary>
		public UltraToolbar(string key) : base( key ) {  }
		protected UltraToolbar() {  }
		private global::Infragistics.Win.UltraWinToolbars.ToolsCollection tools;
		/// <summary>The tool instances on the toolbar.</summary>
		public global::Infragistics.Win.UltraWinToolbars.ToolsCollection Tools
		{
			get
			{
				if ( this.tools == null )
					this.tools = new global::Infragistics.Win.UltraWinToolbars.ToolsCollection( this );
				return this.tools;
			}
		}
		private global::Infragistics.Win.UltraWinToolbars.DockedPosition dockedPosition = global::Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
		/// <summary>The side of the form the toolbar is docked to.</summary>
		public global::Infragistics.Win.UltraWinToolbars.DockedPosition DockedPosition { get { return this.dockedPosition; } set { this.dockedPosition = value; } }
		/// <summary>The row of the dock area the toolbar is in.</summary>
		public int DockedRow { get; set; }
		/// <summary>The column of the row the toolbar is in.</summary>
		public int DockedColumn { get; set; }
		/// <summary>The toolbar's caption.</summary>
		public string Text { get; set; }
		/// <summary>True for the form's main menu bar.</summary>
		public bool IsMainMenuBar { get; set; }
		private bool visible = true;
		/// <summary>True when the toolbar is shown.</summary>
		public bool Visible { get { return this.visible; } set { this.visible = value; } }
		public virtual global::Infragistics.Win.UltraWinToolbars.ToolBase GetRootPopupTool() {  return default(global::Infragistics.Win.UltraWinToolbars.ToolBase); }
	}
}
