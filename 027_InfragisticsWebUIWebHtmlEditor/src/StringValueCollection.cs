#region Using directives

using System;
using System.Collections.Specialized;
using System.Text;

#endregion

namespace Infragistics.WebUI.WebHtmlEditor
{
	/// <summary>
	/// Implements a NameValueCollection with extended functionality.
	/// </summary>
	public class StringValueCollection : NameValueCollection
	{
		/// <summary>
		/// Whether the object has been modified.
		/// </summary>
		internal bool Modified = false;

		/// <summary>
		/// Create a new StringValueCollection.
		/// </summary>
		public StringValueCollection()
		{
		}
		
		/// <summary>
		/// Create a new StringValueCollection and set its
		/// List property.
		/// </summary>
		/// <param name="list">The string list to initialize the
		/// StringValueCollection with.</param>
		public StringValueCollection( string list )
		{
			List = list;
		}

		/// <summary>
		/// Returns or sets the list as a single formatted string. The name/value pairs
		/// are delimited by ampersands.
		/// </summary>
		/// <remarks>
		/// <p class="body">Use this property to get or set the name/value pairs. The format
		/// of the list is as such: "name1=value1&amp;name2=value2". Name/value pairs are
		/// defined by a name, then an equals character, then a value. Name/value pairs are
		/// delimited by ampersands.</p>
		/// </remarks>
		public string List
		{
			get
			{
				StringBuilder items = new StringBuilder();
				// AllKeys is read before the try block, so any failure there is not caught by the
				// handler below.
				string[] names = this.AllKeys;
				try
				{
					foreach( string name in names )
					{
						// The test is Length > 1, not > 0; a first pair that is only one character
						// long gets no '&' before the next pair.
						if( items.Length > 1 )
							items.Append( '&' );

						// Names and values are written without escaping, so a value holding '&' or
						// '=' does not read back as the same pair.
						items.Append( name ).Append( '=' ).Append( this[name] );
					}
				}
				catch( Exception )
				{
				}
				return items.ToString();
			}
			set
			{
				try
				{
					Clear();
					// A null value throws here and is caught, and the collection is left cleared.
					string[] items = value.Split( new char[] { '&' } );
					foreach( string item in items )
					{
						string[] pair = item.Split( new char[] { '=' } );
						// A piece with no '=' or more than one '=' is dropped silently; "a=b=c" is
						// lost.
						if( pair.Length == 2 )
						{
							// Add keeps duplicate names, so "x=1&x=2" stores one name with both
							// values.
							Add( pair[0], pair[1] );
						}
					}
				}
				catch( Exception )
				{
				}
			}
		}

		/// <summary>
		/// Add an item to the list and mark as modified.
		/// </summary>
		/// <param name="name">The name of the name/value pair.</param>
		/// <param name="value">The value of the name/value pair.</param>
		public override void Add( string name, string value)
		{
			Modified = true;
			base.Add( name, value );
		}

		/// <summary>
		/// Set an item in the list and mark as modified.
		/// </summary>
		/// <param name="name">The name of the name/value pair.</param>
		/// <param name="value">The value of the name/value pair.</param>
		public override void Set( string name, string value)
		{
			Modified = true;
			base.Set( name, value );
		}

		/// <summary>
		/// Remove a specified item from the collection and mark as modified.
		/// </summary>
		/// <param name="name">The name of the item to remove.</param>
		public override void Remove( string name )
		{
			Modified = true;
			base.Remove( name );
		}
	}
}
