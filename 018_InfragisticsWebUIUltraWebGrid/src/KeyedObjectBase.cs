#region Using directives

using System;
using System.ComponentModel;
using Infragistics.WebUI.Shared;

#endregion // Using directives

namespace Infragistics.WebUI.UltraWebGrid
{
	/// <summary>
	/// Base implementation of the IKeyedObject interface.
	/// </summary>
	public abstract class KeyedObjectBase : IKeyedObject
	{
		#region Private Vars

		private string key;	
		private KeyedObjectCollectionBase primaryCollection;

		#endregion // Private Vars

		#region Constructors

		/// <summary>
		/// Creates a new instance of a KeyedObjectBase-derived object
		/// </summary>
		protected KeyedObjectBase( ) : base( )
		{
		}

		/// <summary>
		/// Creates a new instance of a KeyedObjectBase-derived object
		/// </summary>
		protected KeyedObjectBase( string key ) : base( )
		{
			this.key = key;
		}

		#endregion // Constructors

		#region IKeyedObject Members

		public virtual string Key
		{
			get
			{
				return this.key;
			}
			set 
			{
				// Assigns only on an actual change; value comparison is ordinal Equals, so case
				// differences count as a change.
				if ( ( null != this.Key && ! this.Key.Equals( value ) ) ||
					( null == this.Key && null != value ) )
				{
					this.key = value;
				}
			}
		}

		/// <summary>
		/// Returns true if the Key property has been set to a non-null/empty value.
		/// </summary>
		[ EditorBrowsable( EditorBrowsableState.Advanced ) ]
		public virtual bool ShouldSerializeKey( )
		{
			// An empty string key is treated like null and not serialized.
			return null != this.Key && this.Key.Length > 0;
		}

		/// <summary>
		/// Resets the Key property to a null value.
		/// </summary>
		public virtual void ResetKey( )
		{
			// Goes through the setter, so a virtual override of Key sees the reset.
			this.Key = null;
		}

		protected internal KeyedObjectCollectionBase PrimaryCollection
		{
			get{ return this.primaryCollection; }
			set{ this.primaryCollection = value; }
		}

		/// <summary>
		/// Called when the item is removed from the collection
		/// </summary>
		protected virtual void OnRemovedFromCollection( KeyedObjectCollectionBase primaryCollection ) 
		{
			// Cleared only when the removing collection is the primary one; removal from a
			// secondary collection keeps the link.
			if ( this.primaryCollection == primaryCollection )
				this.primaryCollection = null;
		}

		/// <summary>
		/// Called when the item is added to the collection
		/// </summary>
		protected virtual void OnAddedToCollection( KeyedObjectCollectionBase primaryCollection) 
		{
			// The first collection an item joins becomes its primary one; later adds do not
			// replace it.
			if ( this.primaryCollection == null )
				this.primaryCollection = primaryCollection;
		}

		/// <summary>
		/// Explicit interface members forward to the protected virtuals so derived classes can
		/// override behavior.
		/// </summary>
		void IKeyedObject.OnAddedToCollection(KeyedObjectCollectionBase primaryCollection)
		{
			this.OnAddedToCollection( primaryCollection );
		}

		void IKeyedObject.OnRemovedFromCollection(KeyedObjectCollectionBase primaryCollection)
		{
			this.OnRemovedFromCollection( primaryCollection );
		}

		#endregion // IKeyedObject Members
	}
}
