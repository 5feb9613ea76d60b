using System;
using System.Collections;

namespace Infragistics.Win
{
	/// <summary>
	/// The items of a value list, in order. Changed is raised after every change so that a control
	/// showing the items can refresh.
	/// </summary>
	public class ValueListItemsCollection : IEnumerable
	{
		private ArrayList list = new ArrayList();

		/// <summary>
		/// Raised after items are added or removed.
		/// </summary>
		public event EventHandler Changed;

		/// <summary>
		/// The number of items.
		/// </summary>
		public int Count { get { return this.list.Count; } }

		/// <summary>
		/// The item at the index.
		/// </summary>
		public ValueListItem this[ int index ] { get { return (ValueListItem)this.list[ index ]; } }

		/// <summary>
		/// Adds an item and returns it.
		/// </summary>
		public ValueListItem Add( ValueListItem item )
		{
			this.list.Add( item );
			this.OnChanged();
			return item;
		}

		/// <summary>
		/// Adds an item for the value (its text is the value's text).
		/// </summary>
		public ValueListItem Add( object dataValue )
		{
			ValueListItem item = dataValue as ValueListItem;
			return this.Add( item != null ? item : new ValueListItem( dataValue ) );
		}

		/// <summary>
		/// Adds an item for the value with the text given.
		/// </summary>
		public ValueListItem Add( object dataValue, string displayText )
		{
			return this.Add( new ValueListItem( dataValue, displayText ) );
		}

		/// <summary>
		/// Adds the items in order.
		/// </summary>
		public void AddRange( ValueListItem[] items )
		{
			this.list.AddRange( items );
			this.OnChanged();
		}

		/// <summary>
		/// Puts the item at the index.
		/// </summary>
		public void Insert( int index, ValueListItem item )
		{
			this.list.Insert( index, item );
			this.OnChanged();
		}

		/// <summary>
		/// True when the object is one of the items or the value of one.
		/// </summary>
		public bool Contains( object value )
		{
			foreach ( ValueListItem item in this.list )
			{
				if ( object.Equals( item, value ) || object.Equals( item.DataValue, value ) )
					return true;
			}
			return false;
		}

		/// <summary>
		/// Removes the item at the index.
		/// </summary>
		public void RemoveAt( int index )
		{
			this.list.RemoveAt( index );
			this.OnChanged();
		}

		/// <summary>
		/// Removes every item.
		/// </summary>
		public void Clear()
		{
			this.list.Clear();
			this.OnChanged();
		}

		/// <summary>
		/// The position of the item, or -1.
		/// </summary>
		public int IndexOf( ValueListItem item )
		{
			return this.list.IndexOf( item );
		}

		/// <summary>
		/// Enumerates the items.
		/// </summary>
		public IEnumerator GetEnumerator()
		{
			return this.list.GetEnumerator();
		}

		private void OnChanged()
		{
			if ( this.Changed != null )
				this.Changed( this, EventArgs.Empty );
		}
	}
}
