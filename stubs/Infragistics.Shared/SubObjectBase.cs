// Stand-in for the Infragistics.Shared library (outside code no registry serves): the sub-object
// bases, written from their callers in the Infragistics.Win parts 033-036.
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace Infragistics.Shared
{
	/// <summary>
	/// Called when a property of a sub object (or of one of its own sub objects) changes.
	/// </summary>
	public delegate void SubObjectPropChangeEventHandler( PropChangeInfo propChange );

	/// <summary>
	/// Called when a sub object is disposed.
	/// </summary>
	public delegate void SubObjectDisposedEventHandler( SubObjectBase notifier );

	/// <summary>
	/// Describes a property change: the object that changed, the property id and the change
	/// that caused it (for changes passed up from a sub object).
	/// </summary>
	public class PropChangeInfo
	{
		private object source;
		private object propId;
		private PropChangeInfo trigger;

		/// <summary>
		/// Creates the description of a change.
		/// </summary>
		public PropChangeInfo( object source, object propId, PropChangeInfo trigger )
		{
			this.source = source;
			this.propId = propId;
			this.trigger = trigger;
		}

		/// <summary>The object whose property changed.</summary>
		public object Source { get { return this.source; } }

		/// <summary>The id of the changed property.</summary>
		public object PropId { get { return this.propId; } }

		/// <summary>The change of a sub object that caused this one, or null.</summary>
		public PropChangeInfo Trigger { get { return this.trigger; } }

		/// <summary>
		/// Returns the change in the chain (this one or a trigger) whose source is the given
		/// object; with null, the original change at the end of the chain (the one no other
		/// change triggered).
		/// </summary>
		public PropChangeInfo FindTrigger( object source )
		{
			for ( PropChangeInfo info = this; info != null; info = info.trigger )
			{
				if ( source == null ? info.trigger == null : info.source == source )
					return info;
			}
			return null;
		}
	}

	/// <summary>
	/// Base of the objects that make up a component's object model. A sub object tells its
	/// listeners (usually its owner) about property changes and about its disposal.
	/// </summary>
	[Serializable]
	public abstract class SubObjectBase : IDisposable
	{
		[NonSerialized]
		private SubObjectPropChangeEventHandler subObjectPropChanged;
		[NonSerialized]
		private SubObjectDisposedEventHandler subObjectDisposed;
		[NonSerialized]
		private SubObjectPropChangeEventHandler subObjectPropChangeHandler;
		[NonSerialized]
		private bool disposed;
		private object tag;

		/// <summary>
		/// Occurs when a property of this object (or of one of its sub objects) changes.
		/// </summary>
		public event SubObjectPropChangeEventHandler SubObjectPropChanged
		{
			add { this.subObjectPropChanged += value; }
			remove { this.subObjectPropChanged -= value; }
		}

		/// <summary>
		/// Occurs when this object is disposed.
		/// </summary>
		public event SubObjectDisposedEventHandler SubObjectDisposed
		{
			add { this.subObjectDisposed += value; }
			remove { this.subObjectDisposed -= value; }
		}

		/// <summary>
		/// The handler this object hooks onto its own sub objects: it calls OnSubObjectPropChanged.
		/// </summary>
		protected SubObjectPropChangeEventHandler SubObjectPropChangeHandler
		{
			get
			{
				if ( this.subObjectPropChangeHandler == null )
					this.subObjectPropChangeHandler = new SubObjectPropChangeEventHandler( this.OnSubObjectPropChanged );
				return this.subObjectPropChangeHandler;
			}
		}

		/// <summary>
		/// Called when a sub object this object listens to changes.
		/// </summary>
		protected virtual void OnSubObjectPropChanged( PropChangeInfo propChange )
		{
		}

		/// <summary>
		/// Tells the listeners that the property changed.
		/// </summary>
		protected virtual void NotifyPropChange( object propId )
		{
			this.NotifyPropChange( propId, null );
		}

		/// <summary>
		/// Tells the listeners that the property changed because of the trigger change.
		/// </summary>
		protected virtual void NotifyPropChange( object propId, PropChangeInfo trigger )
		{
			if ( this.subObjectPropChanged != null )
				this.subObjectPropChanged( new PropChangeInfo( this, propId, trigger ) );
		}

		/// <summary>
		/// Any object the application attaches.
		/// </summary>
		[DefaultValue( null )]
		public object Tag
		{
			get { return this.tag; }
			set
			{
				if ( this.tag != value )
				{
					this.tag = value;
					this.NotifyPropChange( "Tag" );
				}
			}
		}

		/// <summary>
		/// True when Tag holds something.
		/// </summary>
		protected bool ShouldSerializeTag() { return this.tag != null; }

		/// <summary>
		/// Clears Tag.
		/// </summary>
		public void ResetTag() { this.Tag = null; }

		/// <summary>
		/// Writes Tag into the serialization info when it is serializable.
		/// </summary>
		protected void SerializeTag( SerializationInfo info )
		{
			if ( this.tag != null && this.tag.GetType().IsSerializable )
				info.AddValue( "Tag", this.tag );
		}

		/// <summary>
		/// Reads Tag from a serialization entry.
		/// </summary>
		protected void DeserializeTag( SerializationEntry entry )
		{
			this.tag = entry.Value;
		}

		/// <summary>
		/// True once the object is disposed.
		/// </summary>
		[Browsable( false )]
		public bool Disposed { get { return this.disposed; } }

		/// <summary>
		/// Disposes the object: OnDispose runs, then the SubObjectDisposed listeners are told.
		/// </summary>
		public void Dispose()
		{
			if ( this.disposed )
				return;
			this.disposed = true;
			this.OnDispose();
			if ( this.subObjectDisposed != null )
				this.subObjectDisposed( this );
			this.subObjectPropChanged = null;
			this.subObjectDisposed = null;
		}

		/// <summary>
		/// Releases what the object holds.
		/// </summary>
		protected virtual void OnDispose()
		{
		}
	}

	/// <summary>
	/// A sub object with a string key, kept in a keyed collection.
	/// </summary>
	[Serializable]
	public abstract class KeyedSubObjectBase : SubObjectBase, IKeyedSubObject
	{
		private string key;
		[NonSerialized]
		private KeyedSubObjectsCollectionBase primaryCollection;

		/// <summary>
		/// Creates an object without a key.
		/// </summary>
		protected KeyedSubObjectBase() { }

		/// <summary>
		/// Creates an object with the key.
		/// </summary>
		protected KeyedSubObjectBase( string key ) { this.key = key; }

		/// <summary>
		/// The key (unique within the object's collection).
		/// </summary>
		public virtual string Key
		{
			get { return this.key; }
			set
			{
				if ( this.key == value )
					return;
				if ( this.primaryCollection != null && value != null && value.Length > 0 )
				{
					object other = this.primaryCollection.GetItemByKey( value );
					if ( other != null && other != this )
						throw new ArgumentException( "Key already exists: " + value );
				}
				this.key = value;
				this.NotifyPropChange( "Key" );
			}
		}

		/// <summary>
		/// True when the key is set.
		/// </summary>
		public virtual bool ShouldSerializeKey() { return this.key != null && this.key.Length > 0; }

		/// <summary>
		/// The collection the object was first added to.
		/// </summary>
		protected KeyedSubObjectsCollectionBase PrimaryCollection { get { return this.primaryCollection; } }

		/// <summary>
		/// Called when the object is added to a collection.
		/// </summary>
		protected virtual void OnAddedToCollection( KeyedSubObjectsCollectionBase collection )
		{
			if ( this.primaryCollection == null )
				this.primaryCollection = collection;
		}

		/// <summary>
		/// Called when the object is removed from a collection.
		/// </summary>
		protected virtual void OnRemovedFromCollection( KeyedSubObjectsCollectionBase collection )
		{
			if ( this.primaryCollection == collection )
				this.primaryCollection = null;
		}

		void IKeyedSubObject.OnAddedToCollection( KeyedSubObjectsCollectionBase collection ) { this.OnAddedToCollection( collection ); }
		void IKeyedSubObject.OnRemovedFromCollection( KeyedSubObjectsCollectionBase collection ) { this.OnRemovedFromCollection( collection ); }

		/// <summary>
		/// The key, or the type name when there is none.
		/// </summary>
		public override string ToString()
		{
			return this.key != null && this.key.Length > 0 ? this.key : base.ToString();
		}
	}

	/// <summary>
	/// Implemented by objects kept in keyed collections.
	/// </summary>
	public interface IKeyedSubObject
	{
		/// <summary>The key.</summary>
		string Key { get; set; }
		/// <summary>Called when added to a collection.</summary>
		void OnAddedToCollection( KeyedSubObjectsCollectionBase collection );
		/// <summary>Called when removed from a collection.</summary>
		void OnRemovedFromCollection( KeyedSubObjectsCollectionBase collection );
	}

	/// <summary>
	/// A keyed object that caches its lower-case key for fast lookups.
	/// </summary>
	public interface IKeyedSubObjectEx : IKeyedSubObject
	{
		/// <summary>The key in lower case, interned.</summary>
		string KeyLowercaseInterned { get; }
	}

	/// <summary>
	/// A collection of keyed sub objects, looked up by index or (case-insensitive) key.
	/// </summary>
	[Serializable]
	public abstract class KeyedSubObjectsCollectionBase : SubObjectBase, ICollection
	{
		[NonSerialized]
		private ArrayList list;

		/// <summary>
		/// Creates an empty collection.
		/// </summary>
		protected KeyedSubObjectsCollectionBase() { }

		/// <summary>
		/// The list of items.
		/// </summary>
		protected virtual ArrayList List
		{
			get
			{
				if ( this.list == null )
					this.list = new ArrayList( this.InitialCapacity );
				return this.list;
			}
		}

		/// <summary>
		/// Initial capacity of the list.
		/// </summary>
		protected virtual int InitialCapacity { get { return 5; } }

		/// <summary>
		/// True when two items may share a key.
		/// </summary>
		protected virtual bool AllowDuplicateKeys { get { return false; } }

		/// <summary>
		/// True when the collection cannot be changed.
		/// </summary>
		public abstract bool IsReadOnly { get; }

		/// <summary>
		/// The number of items.
		/// </summary>
		public virtual int Count { get { return this.list == null ? 0 : this.list.Count; } }

		/// <summary>
		/// The item at the index.
		/// </summary>
		public virtual object GetItem( int index ) { return this.List[ index ]; }

		/// <summary>
		/// The item with the key (compared without case), or null.
		/// </summary>
		public virtual object GetItemByKey( string key )
		{
			if ( key == null || this.list == null )
				return null;
			foreach ( object item in this.list )
			{
				IKeyedSubObject keyed = item as IKeyedSubObject;
				if ( keyed != null && string.Compare( keyed.Key, key, StringComparison.OrdinalIgnoreCase ) == 0 )
					return item;
			}
			return null;
		}

		/// <summary>
		/// True when an item has the key.
		/// </summary>
		public virtual bool Exists( string key ) { return this.GetItemByKey( key ) != null; }

		/// <summary>
		/// The index of the item, or -1.
		/// </summary>
		public virtual int IndexOf( object item ) { return this.list == null ? -1 : this.list.IndexOf( item ); }

		/// <summary>
		/// The index of the item with the key, or -1.
		/// </summary>
		public virtual int IndexOf( string key ) { object item = this.GetItemByKey( key ); return item == null ? -1 : this.IndexOf( item ); }

		/// <summary>
		/// True when the collection holds the item.
		/// </summary>
		public virtual bool Contains( object item ) { return this.IndexOf( item ) >= 0; }

		/// <summary>
		/// Checks the item's key against the collection's rules.
		/// </summary>
		protected virtual void ValidateKey( IKeyedSubObject item )
		{
			string key = item.Key;
			if ( key == null || key.Length == 0 )
				return;
			if ( !this.AllowDuplicateKeys )
			{
				object other = this.GetItemByKey( key );
				if ( other != null && other != item )
					throw new ArgumentException( "Key already exists: " + key );
			}
		}

		/// <summary>
		/// Adds the item at the end and returns its index.
		/// </summary>
		protected virtual int InternalAdd( IKeyedSubObject item )
		{
			this.ValidateKey( item );
			int index = this.List.Add( item );
			item.OnAddedToCollection( this );
			return index;
		}

		/// <summary>
		/// Inserts the item at the index.
		/// </summary>
		protected virtual void InternalInsert( int index, IKeyedSubObject item )
		{
			this.ValidateKey( item );
			this.List.Insert( index, item );
			item.OnAddedToCollection( this );
		}

		/// <summary>
		/// Removes the item.
		/// </summary>
		protected virtual void InternalRemove( IKeyedSubObject item )
		{
			if ( this.list == null || !this.list.Contains( item ) )
				return;
			this.list.Remove( item );
			item.OnRemovedFromCollection( this );
		}

		/// <summary>
		/// Removes the item at the index.
		/// </summary>
		protected virtual void InternalRemove( int index )
		{
			this.InternalRemove( (IKeyedSubObject)this.List[ index ] );
		}

		/// <summary>
		/// Removes every item.
		/// </summary>
		protected virtual void InternalClear()
		{
			if ( this.list == null )
				return;
			object[] items = this.list.ToArray();
			this.list.Clear();
			foreach ( IKeyedSubObject item in items )
				item.OnRemovedFromCollection( this );
		}

		/// <summary>
		/// Copies the items into the array.
		/// </summary>
		public void CopyTo( Array array, int index ) { this.List.CopyTo( array, index ); }

		/// <summary>
		/// Enumerates the items.
		/// </summary>
		public IEnumerator GetEnumerator() { return this.List.GetEnumerator(); }

		bool ICollection.IsSynchronized { get { return false; } }
		object ICollection.SyncRoot { get { return this; } }
	}
}
