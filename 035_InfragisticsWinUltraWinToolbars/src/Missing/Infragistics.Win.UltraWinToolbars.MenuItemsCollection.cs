// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.MenuItemsCollection that they use and the part's own files do not
// hold.
using System.Collections;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// The items of a menu agent's drop down, in display order.
	/// </summary>
	internal class MenuItemsCollection : IEnumerable
	{
		private ArrayList list = new ArrayList();

		/// <summary>
		/// The number of items.
		/// </summary>
		public int Count
		{
			get { return this.list.Count; }
		}

		/// <summary>
		/// Adds an item at the end.
		/// </summary>
		public void Add( MenuItemBase menuItem )
		{
			this.list.Add( menuItem );
		}

		/// <summary>
		/// Removes every item.
		/// </summary>
		public void Clear()
		{
			this.list.Clear();
		}

		/// <summary>
		/// The first item from the top (or from the bottom when fromTop is false), or with
		/// activatableOnly the first one that can be activated; null if there is none.
		/// </summary>
		public MenuItemBase GetFirstMenuItem( bool activatableOnly, bool fromTop )
		{
			for ( int i = 0; i < this.list.Count; i++ )
			{
				MenuItemBase menuItem = (MenuItemBase)this.list[ fromTop ? i : this.list.Count - 1 - i ];

				if ( !activatableOnly || menuItem.CanActivate )
					return menuItem;
			}

			return null;
		}

		/// <summary>
		/// Enumerates the items in display order.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return this.list.GetEnumerator();
		}
	}
}
