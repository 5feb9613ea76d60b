// Missing piece written from its callers: the members of the class
// Infragistics.Win.UltraWinToolbars.ContextualTabGroupTabsCollection that they use and the part's own
// files do not hold.
using System.Collections;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// The ribbon tabs shown in a contextual tab group (the tabs stay owned by the ribbon's Tabs).
	/// </summary>
	internal class ContextualTabGroupTabsCollection
	{
		private ArrayList list = new ArrayList();

		/// <summary>
		/// The number of tabs in the group.
		/// </summary>
		public int Count
		{
			get { return this.list.Count; }
		}

		/// <summary>
		/// The tab at the index.
		/// </summary>
		public RibbonTab this[ int index ]
		{
			get { return (RibbonTab)this.list[ index ]; }
		}

		/// <summary>
		/// Adds the tab to the group, once.
		/// </summary>
		public void Add( RibbonTab tab )
		{
			if ( !this.list.Contains( tab ) )
				this.list.Add( tab );
		}

		/// <summary>
		/// Removes the tab from the group.
		/// </summary>
		public void Remove( RibbonTab tab )
		{
			this.list.Remove( tab );
		}

		/// <summary>
		/// Removes the tab at the index from the group.
		/// </summary>
		public void RemoveAt( int index )
		{
			this.list.RemoveAt( index );
		}
	}
}
