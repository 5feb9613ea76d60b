// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.MenuSettingsResolved that they use and the part's own files do not
// hold.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// The settings a popup menu shows its tools with, once resolved.
	/// </summary>
	public class MenuSettingsResolved
	{
		private PopupMenuTool menu;

		internal MenuSettingsResolved( PopupMenuTool menu )
		{
			this.menu = menu;
		}

		/// <summary>
		/// How the menu's tools show image and text: nothing on the menu sets it, so each tool type
		/// shows its own default.
		/// </summary>
		public ToolDisplayStyle ToolDisplayStyleResolved
		{
			get { return ToolDisplayStyle.DefaultForToolType; }
		}
	}
}
