using System;

namespace Infragistics.Win
{
	/// <summary>
	/// A list of values with the text shown for each (the drop-down of an editor or a grid column).
	/// </summary>
	public class ValueList
	{
		private ValueListItemsCollection valueListItems = new ValueListItemsCollection();
		private ValueListSortStyle sortStyle = ValueListSortStyle.None;

		/// <summary>
		/// Creates an empty list.
		/// </summary>
		public ValueList() { }

		/// <summary>
		/// Creates an empty list with the key (a number) the designer gives it.
		/// </summary>
		public ValueList( int key ) { }

		/// <summary>
		/// The items of the list.
		/// </summary>
		public ValueListItemsCollection ValueListItems { get { return this.valueListItems; } }

		/// <summary>
		/// How the items are ordered when shown.
		/// </summary>
		public ValueListSortStyle SortStyle { get { return this.sortStyle; } set { this.sortStyle = value; } }

		/// <summary>
		/// The first item whose value equals the one given, or null.
		/// </summary>
		public ValueListItem FindByDataValue( object dataValue )
		{
			foreach ( ValueListItem item in this.valueListItems )
			{
				if ( object.Equals( item.DataValue, dataValue ) )
					return item;
			}
			return null;
		}
	}
}
