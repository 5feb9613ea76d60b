// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.MenuSettingsResolved that the part's own
// files call and the component family's absent base would supply.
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
