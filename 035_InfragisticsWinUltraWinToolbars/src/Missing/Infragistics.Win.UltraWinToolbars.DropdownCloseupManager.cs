// Missing piece of part 035 (UltraWinToolbars), written from its callers: the members of Infragistics.Win.UltraWinToolbars.DropdownCloseupManager that the part's own
// files call and the component family's absent base would supply.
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
