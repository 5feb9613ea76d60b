// The base of the schedule's data objects (activities, resources, recurrences): values kept by id in a
// state bag, sub-objects, the key and the data key of the row the object came from. Written from the
// callers in Activity.cs and the bindings of the data providers (030).
namespace Infragistics.WebUI.WebSchedule
{
	using System;
	using System.Collections;
	using System.Web.UI;

	/// <summary>
	/// A data object of the schedule whose values are kept by id.
	/// </summary>
	public abstract partial class WebDataObject : IStateManager
	{
		private const string KeyId = "Key";
		private const string DataKeyId = "DataKey";

		private StateBag viewState;
		private Hashtable subObjects;
		private bool tracking;
		private bool enableViewState = true;
		private object owner;

		protected StateBag ViewState
		{
			get
			{
				if ( this.viewState == null )
				{
					this.viewState = new StateBag( false );
					if ( this.tracking )
						((IStateManager)this.viewState).TrackViewState();
				}
				return this.viewState;
			}
		}

		/// <summary>
		/// The value kept under id, or the default when none of its type is kept.
		/// </summary>
		protected T GetValue<T>( string id, T defaultValue )
		{
			object o = this.ViewState[ id ];
			return o is T ? (T)o : defaultValue;
		}

		/// <summary>
		/// The value kept under id, or the default when none is kept.
		/// </summary>
		protected object GetValue( string id, object defaultValue )
		{
			object o = this.ViewState[ id ];
			return o != null ? o : defaultValue;
		}

		/// <summary>
		/// Keeps a value under id; null removes it.
		/// </summary>
		protected void SetValue( string id, object value )
		{
			if ( value == null )
				this.ViewState.Remove( id );
			else
				this.ViewState[ id ] = value;
		}

		protected object GetSubObject( string id )
		{
			return this.subObjects == null ? null : this.subObjects[ id ];
		}

		protected void SetSubObject( string id, object value )
		{
			if ( this.subObjects == null )
				this.subObjects = new Hashtable();
			if ( value == null )
				this.subObjects.Remove( id );
			else
				this.subObjects[ id ] = value;
			if ( this.tracking && value is IStateManager )
				((IStateManager)value).TrackViewState();
		}

		/// <summary>
		/// Makes the sub-object whose state was saved under id (none in the base).
		/// </summary>
		protected virtual IStateManager CreateSubObject( string id )
		{
			return null;
		}

		/// <summary>
		/// Whether the object's values are saved in the page's view state.
		/// </summary>
		public bool EnableViewState
		{
			get { return this.enableViewState; }
			set { this.enableViewState = value; }
		}

		/// <summary>
		/// The collection (or object) that holds this object; null while it is not added anywhere.
		/// </summary>
		public object Owner
		{
			get { return this.owner; }
		}

		internal void SetOwner( object owner )
		{
			this.owner = owner;
		}

		/// <summary>
		/// The key of the object in its schedule.
		/// </summary>
		public string Key
		{
			get { return this.GetValue( KeyId, (string)null ); }
			set { this.SetValue( KeyId, value ); }
		}

		/// <summary>
		/// The key of the data row the object was read from.
		/// </summary>
		public object DataKey
		{
			get { return this.GetValue( DataKeyId, null ); }
			set { this.SetValue( DataKeyId, value ); }
		}

		#region IStateManager

		bool IStateManager.IsTrackingViewState { get { return this.tracking; } }

		void IStateManager.TrackViewState()
		{
			this.tracking = true;
			if ( this.viewState != null )
				((IStateManager)this.viewState).TrackViewState();
			if ( this.subObjects != null )
				foreach ( object o in this.subObjects.Values )
					if ( o is IStateManager )
						((IStateManager)o).TrackViewState();
		}

		object IStateManager.SaveViewState()
		{
			if ( !this.enableViewState )
				return null;
			object own = this.viewState == null ? null : ((IStateManager)this.viewState).SaveViewState();
			Hashtable subs = null;
			if ( this.subObjects != null )
				foreach ( DictionaryEntry e in this.subObjects )
				{
					IStateManager sm = e.Value as IStateManager;
					object s = sm == null ? null : sm.SaveViewState();
					if ( s != null )
					{
						if ( subs == null )
							subs = new Hashtable();
						subs[ e.Key ] = s;
					}
				}
			return own == null && subs == null ? null : new Pair( own, subs );
		}

		void IStateManager.LoadViewState( object state )
		{
			Pair p = state as Pair;
			if ( p == null )
				return;
			if ( p.First != null )
				((IStateManager)this.ViewState).LoadViewState( p.First );
			Hashtable subs = p.Second as Hashtable;
			if ( subs == null )
				return;
			foreach ( DictionaryEntry e in subs )
			{
				IStateManager sm = this.GetSubObject( (string)e.Key ) as IStateManager;
				if ( sm == null )
					sm = this.CreateSubObject( (string)e.Key );
				if ( sm != null )
					sm.LoadViewState( e.Value );
			}
		}

		#endregion IStateManager
	}
}
