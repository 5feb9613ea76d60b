// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.DropdownCloseupManager that they use and the part's own files do not
// hold.
using System.Collections;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// The menus whose drop downs are waiting to close.
	/// </summary>
	internal class DropdownCloseupManager
	{
		private ArrayList pendingCloseups = new ArrayList();

		/// <summary>
		/// Keeps the menu's drop down open: it no longer waits to close.
		/// </summary>
		public void CancelPendingCloseup( MenuAgentBase menuAgent )
		{
			this.pendingCloseups.Remove( menuAgent );
		}
	}
}
