/*
 * Base for objects that keep server properties in a lazily created StateBag and client properties
 * in two stores: a positional array sized by PropCount and a name-keyed occasional table. Typed
 * GetValue overloads read either store and return the supplied default when the stored value is
 * missing or of another type. SetValue overloads write a value and can call OnPropertyChange
 * hooks. WriteClientState renders the text [props,objects,collections], with subclasses supplying
 * children through the SaveClientObjects and SaveClientCollections hooks. Properties are buffered
 * by WritePositionalProperty and closed and reset by Flush. On postback, LoadClientState unpacks
 * the client array and keeps the transaction list for LoadTransactionList.
 */
using System;
using System.Text;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Security.Permissions;
using Infragistics.Web.UI;
using Infragistics.Web.UI.Framework.Serialization;
using System.Web.Script.Serialization;

namespace Infragistics.Web.UI.Framework
{
	public class ObjectBase : IObjectBase, IStateManager, IClientState
	{
		/// <summary>
		/// Created on first ViewState access. Null means nothing has ever been stored, which
		/// IsDirty and IsDataPossible test directly so that they don't create it.
		/// </summary>
		private StateBag _viewState = null;
		/// <summary>
		/// Indexed by property position. Its length comes from PropCount or a constructor argument,
		/// and LoadClientStateFromViewState replaces the whole array.
		/// </summary>
		private object[] _clientStateProperties = null;
        /// <summary>
        /// Collections part of the client data, kept unparsed when DelayLoadingClientCollections is
        /// true.
        /// </summary>
        private object[] _collectionData = null;
        private object _additionalClientState = null;
        /// <summary>
        /// Second element of the posted client data. LoadTransactionList uses it only when it has
        /// exactly two entries: property changes, then collection changes.
        /// </summary>
        private object[] _transactionList = null;

        /// <summary>
        /// Name-keyed client properties, created on first write. Flush serializes this table under
        /// key "o" and then clears it.
        /// </summary>
        private Hashtable _occasionalProperties = null;
        /// <summary>
        /// Buffer for the positional client properties, which always starts with "[".
        /// WritePositionalProperty appends to it, and Flush drops its last character and closes it
        /// with "]".
        /// </summary>
        private StringBuilder _positionalProperties = new StringBuilder("[", 25);
        // Holds properties that are only written out for the client.
        private Hashtable _clientOnlyProps = null;

		protected ObjectBase()
		{
			// PropCount is virtual, so a subclass override runs here before the subclass
			// constructor body. The override must not depend on subclass fields.
			this._clientStateProperties = new object[PropCount];
		}

		protected ObjectBase(bool trackViewState)
		{
			// Starting tracking creates the StateBag right away, so every value set afterwards is
			// marked dirty.
			if (trackViewState)
				TrackViewState();

			this._clientStateProperties = new object[PropCount];
		}

		protected ObjectBase(int propCount, bool trackViewState)
		{
            if (trackViewState)
				TrackViewState();

            // Takes an explicit size instead of calling the virtual PropCount.
            this._clientStateProperties = new object[propCount];
        }

        string IObjectBase.FullAddress
        {
            get { return this.FullAddress; }
        }


        /// <summary>
        /// Empty by default, in which case WriteClientCollections keys the item by its list index.
        /// </summary>
        protected internal virtual string FullAddress { get { return ""; } }

		protected internal virtual object GetValue(string id, object def)
		{
			// The ViewState getter creates the bag when it is absent, so these reads never see a
			// null bag.
			object value = ViewState[id];
			if (value == null)
				return def;

			return value;
		}
		protected internal virtual string GetValue(string id, string def)
		{
			object value = ViewState[id];
			if (!( value is string))
				return def;

			return (string) value;
		}
		/// <summary>
		/// Unboxing a stored value that is not an int, such as a long or a string, throws
		/// InvalidCastException. That exception is swallowed and def is returned.
		/// </summary>
		protected internal virtual int GetValue(string id, int def)
		{
			object value = def;
			try
			{
				object o = ViewState[id];
				if (o != null)
					value = (int) o;
			}
			catch (InvalidCastException) { }

			return (int) value;
		}
		protected internal virtual double GetValue(string id, double def)
		{
			object value = ViewState[id];
			if (!(value is double))
				return def;

			return (double) value;
		}
		protected internal virtual bool GetValue(string id, bool def)
		{
			object value = ViewState[id];
			if (!(value is bool))
				return def;

			return (bool) value;
		}
		protected internal virtual DefaultableBoolean GetValue(string id, DefaultableBoolean def)
		{
			object value = ViewState[id];
			if (!(value is DefaultableBoolean))
				return def;

			return (DefaultableBoolean) value;
		}
		protected internal virtual DateTime GetValue(string id, DateTime def)
		{
			object value = ViewState[id];
			if (!(value is DateTime))
				return def;

			return (DateTime) value;
		}
		protected internal virtual TimeSpan GetValue(string id, TimeSpan def)
		{
			object value = ViewState[id];
			if (!(value is TimeSpan))
				return def;

			return (TimeSpan) value;
		}
		protected internal virtual Color GetValue(string id, Color def)
		{
			object value = ViewState[id];
			if (!(value is Color))
				return def;

			return (Color) value;
		}
		protected internal virtual Guid GetValue(string id, Guid def)
		{
			object value = ViewState[id];
			if (!(value is Guid))
				return def;

			return (Guid) value;
		}
		protected internal virtual Unit GetValue(string id, Unit def)
		{
			object value = ViewState[id];
			if (!(value is Unit))
				return def;

			return (Unit) value;
		}
		/// <summary>
		/// Exact type test with no conversion. A null or a value of another type returns def.
		/// </summary>
		protected internal T GetValue<T>(string id, T def)
		{
			object value = ViewState[id];
			if (!(value is T))
				return def;

			return (T) value;
		}

		/// <summary>
		/// Stores the value and notifies unconditionally, even when it equals the current value.
		/// </summary>
		protected virtual void SetValue(string id, object value)
		{
			ViewState[id] = value;
			OnPropertyChange( id, value );
		}
		protected virtual void SetValue(string id, object value, object defaultValue)
        {
            object oldValue = ViewState[id];
            ViewState[id] = value;
            // Notifies only on a real change. With nothing stored and default 5, setting 5 fires
            // nothing, while setting 6 fires. Setting 6 again afterwards fires nothing.
            if ((oldValue != null && false == oldValue.Equals(value)) || ( oldValue == null && ((defaultValue == null && value != null) || (defaultValue != null && false == defaultValue.Equals(value)))))
                OnPropertyChange(id, value);
		}
		protected virtual void OnPropertyChange(string id, object value)
        {
		}

		protected virtual void OnPropertyChange(int index, object value)
        {
		}

        protected bool IsDirty(string id)
        {
            // An item is dirty only if it was set while tracking was on.
            return IsDirty() && ViewState.IsItemDirty(id);
        }

		/// <summary>
		/// Returns true as soon as any key in the bag is dirty. A bag that was never created counts
		/// as clean.
		/// </summary>
		public virtual bool IsDirty()
		{
			if ( _viewState == null )
				return false;

			foreach(string key in _viewState.Keys )
			{
				if ( _viewState.IsItemDirty(key) )
					return true;
			}

			return false;
		}

		protected StateBag ViewState 
		{ 
			get 
			{ 
				if ( _viewState == null )
					_viewState = new StateBag();

				return _viewState; 
			} 
		}

		void IStateManager.LoadViewState(object state)
		{
			LoadViewState(state);
		}

		object IStateManager.SaveViewState()
		{
			return SaveViewState();
		}

		void IStateManager.TrackViewState()
		{
			TrackViewState();
		}

		bool IStateManager.IsTrackingViewState
		{
			get
			{
				return IsTrackingViewState;
			}
		}

		protected virtual void LoadViewState(object state)
		{
			// Goes through the ViewState getter, so loading creates the bag when needed.
			Infragistics.Web.UI.Framework.Serialization.StateBot.LoadViewState(ViewState, state);
		}

		protected virtual object SaveViewState()
		{
			// Passes the field, not the property, so saving never creates a bag.
			return Infragistics.Web.UI.Framework.Serialization.StateBot.SaveViewState(_viewState);
		}

		protected virtual bool IsTrackingViewState
		{
			get
			{
				return ((IStateManager)ViewState).IsTrackingViewState;
			}
		}

		protected virtual void TrackViewState()
		{
			((IStateManager)ViewState).TrackViewState();
		}

        internal bool IsDataPossible
        {
            get
            {
                // True only when the bag exists and holds at least one entry.
                return null != this._viewState && this._viewState.Count > 0;
            }
        }

		[Browsable(false)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual bool IsEmpty
        {
            get
            {
                return false == this.IsDataPossible;
            }
        }

        internal virtual void Reset()
        {
            // Without stored data, Reset does nothing and sends no notification.
            if ( this.IsDataPossible )
            {
                this.ViewState.Clear();
                // Notifies once, with a null id and value, instead of once per cleared property.
                this.OnPropertyChange(null, null);
            }
        }

		protected object AdditionalClientState
		{
			get { return _additionalClientState; }
		}

        protected object[] CollectionData
        {
            get { return _collectionData; }
        }

		#region Client State
		protected virtual void LoadClientState(object[] oData)
		{
			// Expected layout: oData[0] is [properties, objects, collections], oData[1] is the
			// transaction list, and an optional oData[2] holds additional state. Arrays shorter
			// than two are ignored entirely.
			if (oData != null && oData.Length >= 2)
			{
                // oData[0] must be an object array with at least three entries, because indexes 0
                // to 2 are read unconditionally.
                object[] oClientData = (object[])oData[0];

                // Load Properties
                if (null != oClientData[0])
                    LoadClientProperties(oClientData[0] as object[]);

                // Load objects next
                if ( null != oClientData[1])
                    LoadClientObjects(oClientData[1] as object[]);

                // Load collections last
                if (null != oClientData[2])
                {
                    // When delayed, the raw collection data is parked in CollectionData for a
                    // subclass to load later.
                    if (this.DelayLoadingClientCollections)
                        _collectionData = oClientData[2] as object[];
                    else
                        LoadClientCollections(oClientData[2] as object[]);
                }

				// Only stored here. Applying it is left to LoadTransactionList.
				_transactionList = oData[1] as object[];

                if ( oData.Length > 2 )
                    _additionalClientState = oData[2];
			}
		}

        protected virtual void LoadClientCollections(object[] collections)
        {
        }

        /// <summary>
        /// The return value is the count of entries this class consumed (none), telling an override
        /// where its own entries start.
        /// </summary>
        protected virtual int LoadClientObjects(object[] objects)
        {
            // Returns the count so that derived classes can know where to start with their processing
            return 0;
        }

        /// <summary>
        /// props[0] is the positional values array, and props[1] is a name-to-value dictionary of
        /// occasional properties.
        /// </summary>
        protected void LoadClientProperties(object[] props)
        {
            if (null != props)
            {
                if ( props.Length > 0 )
                    LoadPositionalProperties( props[0] as object[] );

                if ( props.Length > 1 )
                    LoadOccasionalProperties(props[1] as Dictionary<string, object>);
            }
        }

        protected virtual void LoadPositionalProperties(object[] values)
        {
            // Array.CopyTo starts at index 0. A shorter input leaves the remaining positions
            // unchanged, and a longer input than the array throws ArgumentException.
            values.CopyTo(this._clientStateProperties, 0);
        }

        protected virtual void LoadPositionalProperty(int index, object value)
        {
            this._clientStateProperties[index] = value;
        }
                
        protected virtual void LoadAdditionalClientState(object state)
        {
        }

        void IClientState.SaveClientProperties()
        {
            this.SaveClientProperties();
        }
        
        void IClientState.LoadClientState(object[] oData)
        {
            this.LoadClientState(oData);
        }

        void IClientState.LoadTransationList(bool deferLoadPostDataProcessing)
        {
            this.LoadTransactionList(deferLoadPostDataProcessing);
        }

        void IClientState.WriteClientState(StringBuilder builder)
        {
            this.WriteClientState(builder);
        }

        void IClientState.LoadPositionalProperty(int index, object value)
        {
            this.LoadPositionalProperty(index, value);
        }

        void IClientState.LoadOccasionalProperty(string propName, object value)
        {
            this.LoadOccasionalProperty( propName, value );
        }

        void IClientState.LoadPositionalProperties(object[] values)
        {
            this.LoadPositionalProperties( values );
        }

        void IClientState.LoadClientProperties(object[] values)
        {
            this.LoadClientProperties(values);
        }

        void IClientState.LoadOccasionalProperties(Dictionary<string, object> values)
        {
            this.LoadOccasionalProperties(values);
        }

        string IClientState.GetClientPropertiesArray()
        {
            return this.GetClientPropertiesArray();
        }

        int IClientState.LoadClientObjects(object[] objects)
        {
            return this.LoadClientObjects(objects);
        }

        void IClientState.LoadClientCollections(object[] collections)
        {
            this.LoadClientCollections(collections);
        }

        void IClientState.SaveClientCollections(ArrayList collectionList)
        {
            this.SaveClientCollections(collectionList);
        }

        void IClientState.SaveClientObjects(ArrayList propertyObjectList)
        {
            this.SaveClientObjects(propertyObjectList);
        }

        void IClientState.WriteClientOnlyProperty(string name, object prop)
        {
            this.WriteClientOnlyProperty(name, prop);
        }

        protected virtual void SaveClientProperties()
        {
            // Writes values in index order, so each value's position in the client array equals
            // its property index.
            for (int i = 0; i < this.PropCount; i++)
                this.WritePositionalProperty( this._clientStateProperties[i] );
        }

        protected virtual void SaveClientProperties(StringBuilder builder)
        {
            this.SaveClientProperties();
            // Flush closes the buffer and also resets it for the next object.
            builder.Append(this.Flush());
        }

        protected virtual void SaveClientObjects(ArrayList propertyObjectList)
        {
        }

        protected virtual void SaveClientCollections(ArrayList collectionList)
        {
        }

        private void SaveObjectClientProperties(IClientState webObject, StringBuilder builder)
        {
            // The child's own Flush produces its properties array and resets that child's buffers.
            webObject.SaveClientProperties();
            builder.Append(webObject.GetClientPropertiesArray());
        }
        /// <summary>
        /// For an object with no child objects or collections, both hooks add nothing, so the
        /// output is "[&lt;props&gt;,,]" plus anything WriteAdditionalClientProperties appends
        /// before the closing bracket.
        /// </summary>
        protected virtual void WriteClientState(StringBuilder builder)
        {
            // Client state follows the format [[Props][Objects][Collections]]
            ArrayList alObjects = new ArrayList(40);

			builder.Append("[");

            // Write Client properties
            this.WriteClientProperties(builder);
			builder.Append(",");

			// Write Client Objects
			alObjects.Clear();
			// Reuses one list. It is cleared before each hook, so objects and collections do not
			// mix.
			this.SaveClientObjects(alObjects);
            this.WriteClientObjects(builder, alObjects);
			builder.Append(",");

            // Write Client Collections
			alObjects.Clear();
            this.SaveClientCollections( alObjects );
            this.WriteClientCollections( builder, alObjects );

            this.WriteAdditionalClientProperties(builder);

			builder.Append("]");
		}

        protected void WriteClientProperties(StringBuilder builder)
        {
            this.SaveObjectClientProperties(this, builder);
        }

        protected void WriteClientObjects(StringBuilder builder, ArrayList objects)
        {
            int iCount = objects.Count;
            if (iCount > 0)
            {
                // An empty list writes nothing at all, not "[]", which leaves an empty slot
                // between the surrounding commas.
                builder.Append("["); // begin list of objects
                for (int i = 0; i < iCount; i++)
                {
                    IClientState webObject = objects[i] as IClientState;
                    // An entry that is not IClientState writes nothing, but the comma is still
                    // added, leaving an empty element.
                    if (null != webObject)
                        webObject.WriteClientState(builder);

                    if (i < iCount - 1)
                        builder.Append(",");
                }
                builder.Append("]"); // end list of objects
            }
        }

		protected void WriteClientCollections(StringBuilder builder, ArrayList collections)
		{
			// Each list becomes an object literal keyed by address or index. For example, two
			// items without an address give {'0':[...],'1':[...]}. The lists themselves are joined
			// inside "[...]".
			if (collections.Count > 0)
			{
				// Begin the list of collections
				builder.Append("[");
				foreach(IList list in collections)
				{
					// Begin the collection
					builder.Append("{");

					int lcount = list.Count;
					// Write out each item in the collection indexed by its string key
                    for (int i = 0; i < lcount; i++)
                    {
                        IObjectBase base2 = list[i] as IObjectBase;
                        if (base2 != null )
                        {
                            // Since the FullAddress may be empty
                            // we need to use the index as key in that case.
                            string fullAddress = base2.FullAddress;
                            if (fullAddress != null && fullAddress.Length > 0)
                                builder.Append("'" + fullAddress + "':");
                            else
                                builder.Append("'" + i.ToString() + "':");
                        }
                        else
                            builder.Append("'" + i.ToString() + "':"); // Use index as key
                        
                        // An item that is not IClientState gets its key written with no value
                        // after it.
                        if (list[i] is IClientState)
                            this.SaveObjectClientProperties( (IClientState)list[i], builder );

                        if (i < lcount - 1)
                            builder.Append(",");
                    }

					// End the collection
					builder.Append("},");
				}

                // remove the last element separation , 
                builder.Remove(builder.Length - 1, 1);
				// End the list of collections
				builder.Append("]");
			}
		}

        protected virtual void WriteAdditionalClientProperties(StringBuilder builder)
        {
        }

        protected virtual int PropCount
        {
            // Zero here, so the default constructor allocates an empty positional array unless a
            // subclass overrides this.
            get { return 0; }
        }

        protected internal virtual object GetValue(int index, object defaultVal)
        {
            object val = this._clientStateProperties[index];
            // When the default is a bool, an int sent by the client is mapped to a bool: 1 gives
            // true and any other int gives false.
            if ( defaultVal is bool && val is int )
                val = ( 1 == (int)val );
            
            if (null != val)
                return val;

            return defaultVal;
        }
        protected internal virtual string GetValue(int index, string def)
        {
            object val = this._clientStateProperties[index];
            if (!( val is string))
                return def;

            return (string)val;
        }
        protected internal virtual int GetValue(int index, int def)
        {
            // Unboxing anything other than a boxed int throws, and the exception is swallowed, so
            // def is returned.
            object val = def;
            try
            {
                object o = this._clientStateProperties[index];
                if (o != null)
                    val = (int)o;
            }
            catch (InvalidCastException) { }

            return (int)val;
        }
        /// <summary>
        /// Widens the listed numeric types to double. For example, a stored int 3 gives 3.0. Any
        /// other type, long included, returns def.
        /// </summary>
        protected internal virtual double GetValue(int index, double def)
        {
            object val = this._clientStateProperties[index];
            if (val is double)
                return (double)val;
            if (val is int)
                return (int)val;
            if (val is decimal)
                return (double)(decimal)val;
            if (val is float)
                return (float)val;
            if (val is uint)
                return (uint)val;
            if (val is short)
                return (short) val;

            return def;
        }
        protected internal virtual bool GetValue(int index, bool def)
        {
            object val = this._clientStateProperties[index];
            // An int becomes a bool first, with 1 as true and every other value as false, so a
            // stored 2 reads as false rather than def.
            if ( val is int )
                val = ( 1 == (int)val );

            if (!(val is bool))
                return def;

            return (bool)val;
        }
        protected internal virtual DefaultableBoolean GetValue(int index, DefaultableBoolean def)
        {
            object val = this._clientStateProperties[index];
            if (!(val is DefaultableBoolean))
                return def;

            return (DefaultableBoolean) val;
        }
        /// <summary>
        /// Typed read of a positional property: goes through the overload for the type, and a
        /// number sent by the client is turned into the enum the property holds.
        /// </summary>
        protected internal T GetValue<T>(int index, T def)
        {
            object val;
            Type type = typeof(T);
            if (type == typeof(bool))
                val = this.GetValue(index, (bool)(object)def);
            else if (type == typeof(int))
                val = this.GetValue(index, (int)(object)def);
            else if (type == typeof(double))
                val = this.GetValue(index, (double)(object)def);
            else if (type == typeof(string))
                val = this.GetValue(index, (string)(object)def);
            else if (type == typeof(Unit))
                val = this.GetValue(index, (Unit)(object)def);
            else
            {
                val = this.GetValue(index, (object)def);
                // A stored int 2 with an enum T gives Enum.ToObject(T, 2), even when 2 is not a
                // defined member of that enum.
                if (type.IsEnum && val != null && !(val is T) && (val is int || val is long || val is short || val is byte))
                    val = Enum.ToObject(type, val);
            }
            if (!(val is T))
                return def;
            return (T)val;
        }
        protected internal T GetValue<T>(int index, T def, bool allowNegative)
        {
            // Only Unit uses allowNegative. Every other type goes through the two-argument generic
            // read.
            if (typeof(T) == typeof(Unit))
                return (T)(object)this.GetValue(index, (Unit)(object)def, allowNegative);
            return this.GetValue<T>(index, def);
        }
        protected internal Unit GetValue(int index, Unit def, bool allowNegative)
        {
            return ControlObject.ConvertToUnit(this._clientStateProperties[index], def, allowNegative);
        }
        protected internal Unit GetValue(int index, Unit def)
        {
            return ControlObject.ConvertToUnit(this._clientStateProperties[index], def, true);
        }

        protected internal virtual void SetValue(int index, object value)
        {
            // Writes without change detection or notification.
            this._clientStateProperties[index] =  value;
        }
        protected internal virtual void SetValue(int index, object value, object defaultValue)
        {
            object oldValue = this._clientStateProperties[index];
            this._clientStateProperties[index] = value;

            // Same change rule as the string-keyed overload, but it calls the index-based
            // OnPropertyChange.
            if ((oldValue != null && false == oldValue.Equals(value)) ||
                ( oldValue == null && ((defaultValue == null && value != null) || (defaultValue != null && false == defaultValue.Equals(value)))))
                OnPropertyChange(index, value);
        }

        protected internal virtual void SetOccasionalProperty(string propName, object value, object def)
        {
            if (this._occasionalProperties == null)
            {
                this._occasionalProperties = new System.Collections.Hashtable();
            }

            // Storing a value equal to the default removes the key, so the property is not sent.
            // With def false, setting false removes it and setting true stores it. A null def
            // always stores.
            if (def != null && def.Equals(value))
            {
                if (this._occasionalProperties.Contains(propName))
                    this._occasionalProperties.Remove(propName);
            }
            else
                this._occasionalProperties[propName] = value;
        }
        protected internal virtual object GetOccasionalProperty(string propName, object def)
        {
            if (this._occasionalProperties == null)
                return def;

            object val = this._occasionalProperties[propName];

            // An int is mapped to bool only when the default is a bool, with 1 meaning true.
            if ( def is bool && val is int )
                val = ( 1 == (int)val );

            if (null != val)
                return val;

            return def;
        }
        protected internal virtual string GetOccasionalProperty(string propName, string def)
        {
            if (this._occasionalProperties == null)
                return def;

            object val = this._occasionalProperties[propName];
            if (!(val is string))
                return def;

            return (string)val;
        }
        protected internal virtual int GetOccasionalProperty(string propName, int def)
        {
            if (this._occasionalProperties == null)
                return def;

            // A stored value of another type makes the unboxing throw, and the caught exception
            // leaves def as the result.
            object val = def;
            try
            {
                object o = this._occasionalProperties[propName];
                if ( o != null )
                    val = (int)o;
            }
            catch (InvalidCastException) { }

            return (int)val;
        }
        protected internal virtual double GetOccasionalProperty(string propName, double def)
        {
            if (this._occasionalProperties == null)
                return def;

            object val = this._occasionalProperties[propName];
            // Only int is widened here. A float or decimal returns def.
            if (val is int)
                return (int)val;
            if (!(val is double))
                return def;

            return (double)val;
        }
        protected internal virtual bool GetOccasionalProperty(string propName, bool def)
        {
            if (this._occasionalProperties == null)
                return def;

            object val = this._occasionalProperties[propName];
            // Converts an int to a bool (1 is true), so a bool property set from the client as a
            // number still reads correctly.
            if ( val is int )
                val = ( 1 == (int)val );

            if (!(val is bool))
                return def;

            return (bool)val;
        }
        protected internal virtual DefaultableBoolean GetOccasionalProperty(string propName, DefaultableBoolean def)
        {
            if (this._occasionalProperties == null)
                return def;

            object val = this._occasionalProperties[propName];
            if (!(val is DefaultableBoolean))
                return def;

            return (DefaultableBoolean)val;
        }
        protected internal Unit GetOccasionalProperty(string propName, Unit def, bool allowNegative)
        {
            if (this._occasionalProperties == null)
                return def;

            return ControlObject.ConvertToUnit(this._occasionalProperties[propName], def, allowNegative);
        }
        protected virtual void LoadOccasionalProperty(string propName, object value)
        {
            if (this._occasionalProperties == null)
            {
                this._occasionalProperties = new System.Collections.Hashtable();
            }

            // Unlike SetOccasionalProperty, stores the value even when it equals a default.
            this._occasionalProperties[propName] = value;
        }

        protected virtual void LoadOccasionalProperties(Dictionary<string, object> props)
        {
            // Merges into the existing table, with later keys overwriting earlier ones. An empty
            // dictionary creates no table.
            if (props.Count > 0)
            {
                if (this._occasionalProperties == null)
                {
                    this._occasionalProperties = new System.Collections.Hashtable();
                }

                foreach(KeyValuePair<string, object> kvp in props )
                    this._occasionalProperties[kvp.Key] = kvp.Value;
            }
        }

        protected object[] TransactionLists
        {
            get {return this._transactionList;}
        }

        protected virtual void LoadTransactionList(bool deferLoadPostDataProcessing)
        {
            // Property changes are always applied. Object and collection changes are skipped when
            // deferLoadPostDataProcessing is true.
            if (this._transactionList != null && this._transactionList.Length == 2)
            {
                this.LoadClientPropsTransactionList(this._transactionList[0] as Dictionary<string, object>);
                if (deferLoadPostDataProcessing == false)
                {
                    this.LoadClientObjectsTransactionList();
                    this.LoadClientCollectionsTransactionList(this._transactionList[1] as object[]);
                }
            }
        }

        protected virtual void LoadClientPropsTransactionList(Dictionary<string, object> list)
        {
            if (list != null && list.Count > 0)
            {
                object[] prop;
                object value;
                int propIndex;
                string propName;
                foreach (KeyValuePair<string, object> de in list)
                {
                    // Each entry's value is an array [key, newValue]. An int key is a positional
                    // index, a string key is an occasional name, and other key types are ignored.
                    prop = (object[])de.Value;
                    value = prop[1];
                    if (prop[0] is int)
                    {// positional property
                        propIndex = (int)prop[0];
                        this.LoadPositionalProperty(propIndex, value);
                    }
                    else if (prop[0] is string)
                    { // occasional property
                        propName = (string)prop[0];
                        this.LoadOccasionalProperty(propName, value);
                    }
                }
            }
        }
        protected virtual void LoadClientObjectsTransactionList() { }
        protected virtual void LoadClientCollectionsTransactionList(object[] collections) { }

        protected void WritePositionalProperty(object prop)
        {
            // StateBot decides the text. Flush later trims the last character of this buffer.
            StateBot.RenderProperty(prop, this._positionalProperties);
        }


        // Let derived classes write out properties that can't be reparsed for return to the server
        protected virtual void WriteClientOnlyProperty(string name, object prop)
        {
            if (null == this._clientOnlyProps)
                this._clientOnlyProps = new Hashtable();

            // Stored beside the occasional table and serialized by Flush under key "c". A repeated
            // name overwrites the earlier value.
            this._clientOnlyProps[name] = prop;
        }

        protected void ResetClientState()
        {
            // Truncates rather than reallocating, then restores the leading "[".
            this._positionalProperties.Length = 0;
            this._positionalProperties.Append("[");
            if (this._occasionalProperties != null)
                this._occasionalProperties.Clear();
            if (this._clientOnlyProps != null)
                this._clientOnlyProps.Clear();
        }

        protected string Flush()
        {
            string output = "[";
            // A buffer holding only "[" is left whole. Otherwise its last character is dropped.
            // For example, a buffer of "[1,2," becomes "[1,2]", and the output is "[[1,2]]" when
            // neither table exists.
            if (_positionalProperties.Length > 1)
                _positionalProperties.Remove(_positionalProperties.Length - 1, 1);

            _positionalProperties.Append("]");
            output += _positionalProperties.ToString();

            // A table that exists but is empty still adds this element, such as {"o":{}}, because
            // the test is on existence, not on count.
            if (this._clientOnlyProps != null || _occasionalProperties != null)
            {
                output += ",";
                JavaScriptSerializer s = new JavaScriptSerializer();

                Hashtable allProps = new Hashtable();
                if (this._clientOnlyProps != null)
                    allProps["c"] = this._clientOnlyProps;
                if (_occasionalProperties != null)
                    allProps["o"] = _occasionalProperties;

                output += s.Serialize(allProps);
            }

            output += "]";
            // Clearing resets the positional buffer to its leading "[", so the next positional
            // write starts a new array.
            this.ResetClientState();

            return output;
        }

        protected string GetClientPropertiesArray()
        {
            return this.Flush();
        }

        void IObjectBase.SetValue(int id, object value)
        {
            SetValue(id, value);
        }

        void IObjectBase.SetValue(string id, object value)
        {
            SetValue(id, value);
        }

        protected void SaveClientStateToViewState()
        {
            // Saves the positional array under "clientState", then walks every child ObjectBase
            // from the collection and object hooks, so the whole tree is saved.
            this.ViewState["clientState"] = this._clientStateProperties;

            ArrayList objects = new ArrayList(40);
            this.SaveClientCollections(objects);
            foreach (IList list in objects)
            {
                for (int lIndex = 0; lIndex < list.Count; lIndex++)
                {
                    if (list[lIndex] is ObjectBase)
                        ((ObjectBase)list[lIndex]).SaveClientStateToViewState();
                }
            }

            objects.Clear();
            this.SaveClientObjects(objects);

            for (int lobj = 0; lobj < objects.Count; lobj++)
            {
                if (objects[lobj] is ObjectBase)
                    ((ObjectBase)objects[lobj]).SaveClientStateToViewState();
            }
        }

        protected void LoadClientStateFromViewState()
        {
            object propState = this.ViewState["clientState"];
            // Without a saved "clientState" entry, children are not visited either.
            if (propState != null)
            {
                // Replaces the array instance. A stored value that is not an object array leaves
                // the field null.
                this._clientStateProperties = propState as object[];

                ArrayList objects = new ArrayList(40);
                this.SaveClientCollections(objects);
                foreach (IList list in objects)
                {
                    for (int lIndex = 0; lIndex < list.Count; lIndex++)
                    {
                        if (list[lIndex] is ObjectBase)
                            ((ObjectBase)list[lIndex]).LoadClientStateFromViewState();

                    }
                }

                objects.Clear();
                this.SaveClientObjects(objects);

                for (int lobj = 0; lobj < objects.Count; lobj++)
                {
                    if (objects[lobj] is ObjectBase)
                        ((ObjectBase)objects[lobj]).LoadClientStateFromViewState();
                }
            }
        }

        protected virtual bool DelayLoadingClientCollections
        {
            // Overridden to true to keep collection data unparsed in CollectionData instead of
            // passing it to LoadClientCollections during LoadClientState.
            get { return false; }
        }

		#endregion //Client State
    }
}
