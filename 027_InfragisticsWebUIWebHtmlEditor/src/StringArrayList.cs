#region Using directives

using System;
using System.Collections;
using System.Text;

#endregion

namespace Infragistics.WebUI.WebHtmlEditor
{
	/// <summary>
	/// Implements an ArrayList with extended functionality.
	/// </summary>
	public class StringArrayList : ArrayList
	{
		/// <summary>
		/// Whether the object has been modified.
		/// </summary>
		internal bool Modified = false;

		/// <summary>
		/// Create a new StringArrayList.
		/// </summary>
		public StringArrayList()
		{
		}
		
		/// <summary>
		/// Create a new StringArrayList and set its
		/// List property.
		/// </summary>
		/// <param name="list">The string list to initialize the
		/// StringArrayList with.</param>
		public StringArrayList( string list )
		{
			// Setting List calls Clear and Add, so a list built from text starts with Modified set
			// to true.
			List = list;
		}

		/// <summary>
		/// Add an item to the list.
		/// </summary>
		/// <param name="value">The string value to add.</param>
		public int Add( string value )
		{
			// Every mutating member raises Modified, and nothing in this class sets it back to
			// false.
			Modified = true;
			return base.Add( value );
		}

		/// <summary>
		/// Insert an item into the list.
		/// </summary>
		/// <param name="value">The string value to insert.</param>
		/// <param name="index">The list index at which to insert the value.</param>
		public void Insert( int index, string value )
		{
			Modified = true;
			base.Insert( index, value );
		}

		/// <summary>
		/// Returns or sets the list as a single formatted string. The items in string
		/// list are delimited by commas.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use this property to get or set the formatted list as a single string. The format
		/// of the list is as such: "item1,item2,item3,item4". Multiple items in the list are
		/// delimited by commas.</p>
		/// </remarks>
		public string List
		{
			get
			{
				StringBuilder items = new StringBuilder();
				foreach( object item in this )
				{
					// A separator is added before every item except the first, so a null item
					// still takes a slot: [a, null, b] gives "a,,b".
					if( items.Length > 0 )
						items.Append( ',' );

					if( item != null )
						items.Append( item.ToString() );
				}
				return items.ToString();
			}
			set
			{
				try
				{
					// Clear runs before the empty check, so setting null or "" empties the list
					// and marks it modified.
					Clear();
					if( value == null || value.Length == 0 )
						return;
					// Splitting keeps empty pieces and does not trim: "a,,b" gives three items,
					// the middle one "", and " a" keeps its space.
					string[] items = value.Split( new char[] { ',' } );
					foreach( string item in items )
					{
						Add( item );
					}
				}
				catch( Exception )
				{
				}
			}
		}

		/// <summary>
		/// Add an item to the list.
		/// </summary>
		/// <param name="item">The value to add.</param>
		public override int Add( object item )
		{
			Modified = true;
			return base.Add( item );
		}

		/// <summary>
		/// Add a collection of items to the end of the list.
		/// </summary>
		/// <param name="c">The collection to add to the list.</param>
		public override void AddRange( ICollection c )
		{
			Modified = true;
			base.AddRange( c );
		}

		/// <summary>
		/// Insert an item into the list.
		/// </summary>
		/// <param name="item">The value to insert.</param>
		/// <param name="index">The list index to insert the value at.</param>
		public override void Insert( int index, object item )
		{
			Modified = true;
			base.Insert( index, item );
		}

		/// <summary>
		/// Insert a collection of items into the list.
		/// </summary>
		/// <param name="index">The index to insert the collection at.</param>
		/// <param name="c">The collection to insert.</param>
		public override void InsertRange( int index, ICollection c )
		{
			Modified = true;
			base.InsertRange( index, c );
		}

		/// <summary>
		/// Clear the list.
		/// </summary>
		public override void Clear()
		{
			Modified = true;
			base.Clear();
		}

		/// <summary>
		/// Remove an item from the list at a specified index.
		/// </summary>
		/// <param name="index">The index of the item to remove.</param>
		public override void RemoveAt( int index )
		{
			Modified = true;
			base.RemoveAt( index );
		}

		/// <summary>
		/// Remove a specified item from the list.
		/// </summary>
		/// <param name="obj">The item to remove.</param>
		public override void Remove( object obj )
		{
			Modified = true;
			base.Remove( obj );
		}

		/// <summary>
		/// Remove a range of items from the list.
		/// </summary>
		/// <param name="index">The index to start removing from.</param>
		/// <param name="count">The number of items to remove.</param>
		public override void RemoveRange( int index, int count )
		{
			Modified = true;
			base.RemoveRange( index, count );
		}

		/// <summary>
		/// Clear the range of items and set a collecion of items to that location.
		/// </summary>
		/// <param name="index">The index to start from.</param>
		/// <param name="c">The collection to enter at that index.</param>
		public override void SetRange( int index, ICollection c )
		{
			Modified = true;
			base.SetRange( index, c );
		}
	}
}
