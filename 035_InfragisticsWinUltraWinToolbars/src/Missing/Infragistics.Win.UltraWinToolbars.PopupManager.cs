// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.PopupManager that they use and the part's own files do not hold.
namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// Closes the toolbars manager's open popups.
	/// </summary>
	internal class PopupManager
	{
		private UltraToolbarsManager manager;

		internal PopupManager( UltraToolbarsManager manager )
		{
			this.manager = manager;
		}

		/// <summary>
		/// Closes the open popup (a menu or a ribbon group's drop down) through its menu agent.
		/// </summary>
		public void CloseAllPopups()
		{
			PopupControlBase popup = this.manager.CurrentPopupControl;

			if ( popup != null && popup.MenuAgent != null )
				popup.MenuAgent.CloseDropDown( false );
		}
	}
}
