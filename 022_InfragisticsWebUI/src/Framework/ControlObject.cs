using System;
using System.CodeDom;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing;
using System.Security.Permissions;
using System.Text;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.Design;
using System.Web.UI.WebControls;
using System.Drawing.Design;
using System.Web.Profile;

namespace Infragistics.Web.UI.Framework
{
	/// <summary>
    /// Represents the base class of all UI objects.
    /// </summary>
    public abstract class ControlObject : WebControl, IUIObject, ITemplatedObject
	{
		#region Members
		
		WebControl _controlMain = null;
		TemplateContainer _templateContainer = null;
		ITemplate _template = null;
	    /// <summary>
	    /// Holds raw flag values supplied through EnsureFlag until PrivateEnsureFlags packs them
	    /// into the Flags slot.
	    /// </summary>
	    Hashtable _flagsHT = new Hashtable();	    
        
        private StateBot _stateBot;

		#endregion //Members

		#region Constructors

		/// <summary>
		/// ControlObject constructor
		/// </summary>
		protected ControlObject()
		{
		}

		/// <summary>
		/// ControlObject constructor
		/// </summary>
		protected ControlObject(bool trackViewState)
		{
			// Tracking starts inside the constructor, before the derived class has built its own
			// fields.
			if (trackViewState)
			{
				this.TrackViewState();
			}
		}

		#endregion //Constructors
		
		#region ControlMain

		/// <summary>
		/// Gets/Sets the owning control
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable(false)]
		protected internal WebControl ControlMain
		{
			get
			{
				return this._controlMain;
			}
			set
			{
				this._controlMain = value;
			}
		}

        #endregion //ControlMain

		#region Template Stuff (maybe a base class would be helpful)

		#region HasTemplate
		/// <summary>
		/// Returns true if this object has defined a template container
		/// </summary>
		/// <value></value>
		protected internal bool HasTemplate
		{
			get
			{
				return this._templateContainer != null;
			}
		}
		#endregion //HasTemplate
		
		#region TemplateContainer

		/// <summary>
		/// Returns a reference to the template container instance for this object
		/// </summary>
		/// <value></value>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Bindable(false),
		Browsable(false),
		TemplateContainer(typeof(TemplateContainer)),
		PersistenceMode(PersistenceMode.InnerProperty)
		]
		protected internal TemplateContainer TemplateContainer
		{
			get
			{
				if (this._templateContainer == null) 
				{
					this._templateContainer = new TemplateContainer(this);
				}

				return this._templateContainer;
			}
			set
			{
				this._templateContainer = value;
			}
		}

		#endregion //TemplateContainer

		#region Template

        /// <summary>
        /// Gets and sets a reference to the user defined template instance.
        /// </summary>
        /// <value>A reference to an ITemplate implementation.</value>
        [PersistenceMode(PersistenceMode.InnerProperty)]
		[Browsable(false)]
		public virtual ITemplate Template
		{
			get
			{
				return this._template;
			}
			set
			{
				this._template = value;
			}
		}

		#endregion //Template

		#region FindControl

		/// <summary>
		/// Enables control to find any child control that has a matching ID
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public override Control FindControl(string id)
		{
			if (this.HasTemplate)
				return this.TemplateContainer.FindControl(id);

			return base.FindControl(id);
		}

		#endregion //FindControl

		/// <summary>
		/// Instantiates the specified template for this object through the owning control.
		/// </summary>
		public void EnsureTemplate(ITemplate template)
		{
			if (this.ControlMain is IControlMain)
			{
				((IControlMain)this.ControlMain).RunBot.InstantiateTemplate(this, template);
			}
		}

		/// <summary>
		/// Adds the specified control to the <see cref="TemplateContainer"/>.
		/// </summary>
		public void EnsureTemplate(Control control)
		{
			// The container is added to this object's own child controls only when it has no
			// parent yet, so this object never adopts one that already sits somewhere else.
			if (this.TemplateContainer.Controls.IndexOf(control) == -1)
			{
				this.TemplateContainer.Controls.Add(control);
			}

			if (null == this.TemplateContainer.Parent)
			{
				// ControlObjects should only add child controls to themselves.
				Control parentControl = this;

                parentControl.Controls.Add(this.TemplateContainer);
			}

            // This runs on every call, adding the container to its parent's Controls again even
            // when it is already there.
            this.TemplateContainer.Parent.Controls.Add(this.TemplateContainer);
		}

		#region ClearTemplate
		/// <summary>
		/// Removes the existing template
		/// </summary>
		protected internal virtual void ClearTemplate()
		{
			if (this.HasTemplate)
			{
				// HasTemplate is true only once a container exists, and this line also expects
				// that container to have a parent.
				this.TemplateContainer.Parent.Controls.Remove(this.TemplateContainer);
			}	

			this._templateContainer = null;
		}
		#endregion //ClearTemplate

		#endregion //Template Stuff

		#region Implementation of IUIObject

		System.Web.UI.AttributeCollection IUIObject.Attributes
		{
			get { return this.Attributes; }
		}

		bool IUIObject.HasAttributes
		{
			get { return this.HasAttributes; }
		}

        #endregion

		#region IObjectBase and IStateManager
		
		#region IObjectBase.SetValue
		void IObjectBase.SetValue(int id, object value)
		{
			this.SetValue( id, value );
		}

		#endregion //IObjectBase.SetValue

		#region IObjectBase.SetValue
		void IObjectBase.SetValue(string id, object value)
		{
			this.SetValue( id, value );
		}

		#endregion //IObjectBase.SetValue

		#region HasTemplate
		bool ITemplatedObject.HasTemplate
		{
			get { return this.HasTemplate; }
		}
		#endregion //HasTemplate

		#region TemplateContainer
		// This should only be called after the HasTemplate property has been checked
		TemplateContainer ITemplatedObject.TemplateContainer
		{
			get { return this.TemplateContainer; }
		}
		#endregion //TemplateContainer

        #region GetValue overloads

        #region Secure
        protected string GetValue(int index, String defaultVal)
		{
            return StateBot.GetValue(index, defaultVal);
		}

		protected object GetValue(int index, object defaultVal)
		{
            return StateBot.GetValue(index, defaultVal);
		}

        protected int GetValue(int index, int def)
		{
            return StateBot.GetValue(index, def);
		}

		protected double GetValue(int index, double def)
		{
            return StateBot.GetValue(index, def);
		}

		protected bool GetValue(int index, bool def)
		{
            return StateBot.GetValue(index, def);
		}

        protected DefaultableBoolean GetValue(int index, DefaultableBoolean def)
		{
            return StateBot.GetValue(index, def);
		}

		protected Unit GetValue(int index, Unit def, bool allowNegative)
		{
            return ((ObjectBase)StateBot).GetValue(index, def, allowNegative);
		}

		protected virtual object GetValue(string id, object def)
		{
            return StateBot.GetValue(id, def);
		}

		protected virtual String GetValue(string id, String def)
		{
            return StateBot.GetValue(id, def);
		}

        protected virtual int GetValue(string id, int def)
		{
            return StateBot.GetValue(id, def);

		}

		protected virtual double GetValue(string id, double def)
		{
            return StateBot.GetValue(id, def);
		}

        protected virtual bool GetValue(string id, bool def)
		{
            return StateBot.GetValue(id, def);
		}

		protected virtual DefaultableBoolean GetValue(string id, DefaultableBoolean def)
		{
            return StateBot.GetValue(id, def);
		}

        protected virtual DateTime GetValue(string id, DateTime def)
		{
            return StateBot.GetValue(id, def);
		}

		protected virtual TimeSpan GetValue(string id, TimeSpan def)
		{
            return StateBot.GetValue(id, def);

		}

		protected virtual Color GetValue(string id, Color def)
		{
            return StateBot.GetValue(id, def);
		}

		protected virtual Guid GetValue(string id, Guid def)
		{
            return StateBot.GetValue(id, def);
		}

		protected virtual Unit GetValue(string id, Unit def)
		{
            return StateBot.GetValue(id, def);
		}

        #endregion //Secure

        #endregion //GetValue overloads

        #region SetValue overloads

        #region Secure

        public void SetValue(int index, object value)
		{
            this.StateBot.SetValue(index, value);
		}

        protected virtual void SetValue(string id, object value)
        {
            ((IObjectBase)StateBot).SetValue(id, value);
        }

        protected virtual void OnPropertyChange(string id, object value)
        {
        }
	
        #endregion //Secure

        #endregion //SetValue overloads

		#region FullAddress

		string IObjectBase.FullAddress
		{
			get { return this.FullAddress; }
		}

		#endregion //FullAddress
		
		#region FullAddress
	
		/// <summary>
		/// Specifies the full path of the current object.
		/// </summary>
		protected internal virtual string FullAddress
		{
			get {   return "";    }
		}

		#endregion // FullAddress

		/// <summary>
		/// Checks if the specified object is dirty.
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		protected bool IsDirty(string id)
		{
			// An id must pass both checks: the object must be dirty as a whole and the id must be
			// dirty in the ViewState.
			return this.IsDirty() && this.ViewState.IsItemDirty(id);
		}

		/// <summary>
		/// Checks if the current object is dirty.
		/// </summary>
		/// <returns></returns>
		public bool IsDirty()
		{
			return this.StateBot.IsDirty();
		}

		#region LoadViewState
		/// <summary>
		/// Loads the previously saved state.
		/// </summary>
		/// <param name="state"></param>
		protected override void LoadViewState(object state)
		{
            // Any state that is not a two-element array from SaveViewState is ignored without an
            // error, and the object keeps its current values.
            if (state is object[])
            {
			    object[] states = state as object[];
			    if (states != null && states.Length == 2)
			    {
				    // Load the base state.
				    ((IStateManager)this.StateBot).LoadViewState(states[0]);
				    base.LoadViewState(states[1]);
			    }
            }
		}

		#endregion // LoadViewState

		#region SaveViewState

		/// <summary>
		/// Saves any state that has been modified after the TrackViewState method was invoked.
		/// </summary>
		/// <returns></returns>
		protected override object SaveViewState()
		{
			return new object[] { ((IStateManager)this.StateBot).SaveViewState(), base.SaveViewState() };
		}

		#endregion // SaveViewState

		#region IStateManager.LoadViewState

		void IStateManager.LoadViewState(object state)
		{
			this.LoadViewState(state);
		}

		#endregion // IStateManager.LoadViewState

		#region IStateManager.SaveViewState

		object IStateManager.SaveViewState()
		{
			return this.SaveViewState();
		}

		#endregion // IStateManager.SaveViewState

		#region IStateManager.TrackViewState

		void IStateManager.TrackViewState()
		{
			base.TrackViewState();
		}

		#endregion // IStateManager.TrackViewState

		#region IStateManager.IsTrackingViewState

		bool IStateManager.IsTrackingViewState
		{
			get
			{
				return this.IsTrackingViewState;
			}
		}

		#endregion // IStateManager.IsTrackingViewState

        #endregion //IObjectBase and IStateManager

        #region IClientState

        #region IClientState Members

        void IClientState.SaveClientProperties()
        {
            this.SaveClientProperties();
        }

        void IClientState.LoadClientState(object[] oData)
        {
            this.LoadClientState( oData );
        }

        void IClientState.LoadTransationList(bool deferLoadPostDataProcessing)
        {
          this.LoadTransationList(deferLoadPostDataProcessing);
        }

        void IClientState.WriteClientState(StringBuilder builder)
        {
            this.WriteClientState( builder );
        }

        void IClientState.LoadPositionalProperty(int index, object value)
        {
            this.LoadPositionalProperty(index, value);
        }

        void IClientState.LoadPositionalProperties(object[] values)
        {
            this.LoadPositionalProperties(values);
        }

        void IClientState.LoadClientProperties(object[] values)
        {
            this.LoadClientProperties(values);
        }

        void IClientState.LoadOccasionalProperty(string propName, object value)
        {
            this.LoadOccasionalProperty( propName, value);
        }

        void IClientState.LoadOccasionalProperties(Dictionary<string, object> values)
        {
            this.LoadOccasionalProperties(values);
        }

        string IClientState.GetClientPropertiesArray()
        {
            return GetClientPropertiesArray();
        }

        int IClientState.LoadClientObjects(object[] objects)
        {
            return LoadClientObjects(objects);
        }

        void IClientState.LoadClientCollections(object[] collections)
        {
            LoadClientCollections( collections );
        }

        void IClientState.SaveClientCollections(ArrayList collectionList)
        {
            SaveClientCollections( collectionList );
        }

        void IClientState.SaveClientObjects(ArrayList propertyObjectList)
        {
            SaveClientObjects( propertyObjectList );
        }

        void IClientState.WriteClientOnlyProperty(string name, object prop)
        {
            this.WriteClientOnlyProperty( name, prop );
        }

        #endregion

        #region SaveClientProperties

        /// <summary>
        /// Saves the client properties.
        /// </summary>
        protected virtual void SaveClientProperties()
        {
			 ((IClientState)this.StateBot).SaveClientProperties();
        }

        #endregion // SaveClientProperties

		#region SaveClientObjects
		/// <summary>
		/// Allows the class to save the <see cref="ClientObjectStackDic"/> which represents the saved property objects of the object.
		/// </summary>
		/// <param name="propertyObjects">The property objects.</param>
		protected virtual void SaveClientObjects(ArrayList propertyObjectList)
		{
		}
		#endregion SaveClientObjects

        #region SaveClientCollections

        /// <summary>
        /// Allows UIElement-derived classes to save the <see cref="ClientObjectCollection"/> which represents the collection of saved property objects of the object.
        /// </summary>
        /// <param name="collectionList">An ArrayList of ClentObjectCollections</param>
        /// <remarks>
        ///		<para class="note">Note: ClientObjectCollection are a strongly typed collection of <see cref="ClientObject"/>.</para>
        /// </remarks>
        protected virtual void SaveClientCollections( ArrayList collectionList )
        {
        }

        #endregion // SaveClientCollections

        #region WriteClientState
        /// <summary>
        /// Allows derived classes to write the client state of the control/object to an encoded string of client properties.
        /// </summary>
        /// <param name="builder"></param>
        /// <remarks>
        ///		<para class="note">Note: This method is called from the UIElement.VisitExecuting event procedure.</para>
        /// </remarks>
        protected virtual void WriteClientState(StringBuilder builder)
        {
            ((IClientState)StateBot).WriteClientState(builder);
        }

        #endregion // WriteClientState

        #region WriteClientOnlyProperty
        /// <summary>
        /// Allows derived classes to write a client state only property of the control/object to an encoded string of client properties with a name/value pair format.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="prop"></param>
        /// <remarks>
        ///		<para class="note">Note: This method is called from the UIElement.VisitExecuting event procedure.</para>
        /// </remarks>
        protected virtual void WriteClientOnlyProperty(string name, object prop)
        {
            ((IClientState)StateBot).WriteClientOnlyProperty(name, prop);
        }

        #endregion // WriteClientOnlyProperty

        #region LoadClientState

        /// <summary>
        /// Loads client state to the control.
        /// </summary>
        /// <param name="values">Array of positional properties</param>
        protected virtual void LoadClientState(object[] values)
        {
			((IClientState)StateBot).LoadClientState(values);
        }

        #endregion // LoadClientState

        #region LoadClientProperties

        /// <summary>
        /// Loads the client properties
        /// </summary>
        /// <param name="values">The positional properties</param>
        protected virtual void LoadClientProperties(object[] values)
        {
            ((IClientState)StateBot).LoadClientProperties(values);
        }

        #endregion // LoadClientProperties

        #region LoadPositionalProperties
        /// <summary>
        /// Allows derived classes to load positional properties etc
        /// </summary>
        /// <param name="values"></param>
        protected virtual void LoadPositionalProperties(object[] values)
        {
        }

		#endregion //LoadPositionalProperties

        #region LoadOccasionalProperties
        /// <summary>
        /// Allows derived classes to load named only properties
        /// </summary>
        /// <param name="props"></param>
        protected virtual void LoadOccasionalProperties(Dictionary<string, object> props)
        {
        }

        #endregion// LoadOccasionalProperties
 
        #region LoadPositionalProperty

        /// <summary>
        /// Loads the specified positional property.
        /// </summary>
        /// <param name="index"></param>
        /// <param name="value"></param>
        protected void LoadPositionalProperty(int index, object value)
        {
            ((IClientState)StateBot).LoadPositionalProperty(index, value);
        }

        #endregion // LoadPositionalProperty

        #region LoadOccasionalProperty

        /// <summary>
        /// Loads the specified occasional property.
        /// </summary>
        /// <param name="propName"></param>
        /// <param name="value"></param>
        protected void LoadOccasionalProperty(String propName, object value)
        {
            ((IClientState)StateBot).LoadOccasionalProperty(propName, value);
        }
        #endregion // LoadOccasionalProperty

        #region LoadTransationList
        /// <summary>
        /// Loads the transaction log.
        /// </summary>
        /// <param name="deferLoadPostDataProcessing">True to defer loading; False otherwise</param>
        protected void LoadTransationList(bool deferLoadPostDataProcessing)
        {
          ((IClientState)StateBot).LoadTransationList(deferLoadPostDataProcessing);
        }
        #endregion LoadTransationList

        #region GetClientPropertiesArray
        /// <summary>
        /// Retrieves the array of client properties.
        /// </summary>
        /// <returns>An array of client properties encoded as a string.</returns>
        protected string GetClientPropertiesArray()
        {
            return ((IClientState)StateBot).GetClientPropertiesArray();
        }
        #endregion GetClientPropertiesArray

        #region LoadClientCollections
        
        /// <summary>
        /// Loads any client collections.
        /// </summary>
        /// <param name="collections">An Object array of client collections</param>
        /// <remarks>
        /// <para class="body">For derived classes to consume client collections restored from client state.</para>
        /// </remarks>
        protected virtual void LoadClientCollections(object[] collections)
        {
        }
        #endregion LoadClientCollections

        #region LoadClientObjects
        /// <summary>
        /// Loads the Client associated objects
        /// </summary>
        /// <param name="objects">The objects</param>
        /// <returns>The number of objects to be loaded</returns>
        protected virtual int LoadClientObjects(object[] objects)
        {
            return 0;
        }
        #endregion LoadClientObjects

        #endregion // IClientState

        #region Low level prop value methods

        #region PropCount
        /// <summary>
        /// The nubmer of value cachingposiions for this object
        /// </summary>
		protected virtual int PropCount { get { return 1; } }
        #endregion PropCount
        #region Flags
        /// <summary>
        /// Access to the flags stored in self management.
        /// </summary>
        protected int Flags
        {
            // -1 means the flags have never been calculated, and the flag readers and writers test
            // for that value.
            get { return GetValue((int)ControlObjectProps.Flags, -1); }
            set { SetValue((int)ControlObjectProps.Flags, value); }
        }
        #endregion //Flags
        #region GetBoolFlag
	    /// <summary>
	    /// A flag that was never supplied through EnsureFlag reads as false.
	    /// </summary>
	    private bool GetBoolFlag(ClientUIFlags flag)
	    {
            object val = _flagsHT[flag];
            if ( val == null )
                return false;

	        return (bool)val;
	    }
	    #endregion //GetBoolFlag
	    #region GetDBFlag
	    /// <summary>
	    /// A flag that was never supplied reads as NotSet.
	    /// </summary>
	    private DefaultableBoolean GetDBFlag(ClientUIFlags flag)
	    {
            object val = _flagsHT[flag];
	        if ( val == null )
                return DefaultableBoolean.NotSet;

	        return (DefaultableBoolean)val;
	    }
	    #endregion //GetDBFlag
	    #region PrivateEnsureFlags
	    private void PrivateEnsureFlags()
	    {
            // The flags are calculated only once, while they still hold -1; after that, changes go
            // through the subtract-and-add in SetValue.
            if ( this.Flags == -1 )
            {
                this.EnsureFlags();

                this.Flags = StateBot.CalculateFlags(
                    this.GetDBFlag( ClientUIFlags.Visible ),
                    this.GetDBFlag( ClientUIFlags.Enabled ),
                    this.GetDBFlag( ClientUIFlags.Selectable ),
                    this.GetBoolFlag( ClientUIFlags.Selected ),
                    this.GetDBFlag( ClientUIFlags.Hoverable ),
                    this.GetBoolFlag( ClientUIFlags.Hovered ),
                    this.GetDBFlag( ClientUIFlags.Editable ),
                    this.GetDBFlag( ClientUIFlags.Focusable ),
                    this.GetBoolFlag( ClientUIFlags.Focused ),
                    this.GetDBFlag( ClientUIFlags.Draggable ),
                    this.GetDBFlag( ClientUIFlags.Droppable ),
                    this.GetDBFlag( ClientUIFlags.KBNavigable));
            }
	    }
		#endregion //PrivateEnsureFlags
        #region EnsureFlags
	    /// <summary>
	    /// Allows derived classes to lazily init the flags before they are queried.
	    /// </summary>
	    protected virtual void EnsureFlags()
	    {
	    }
	    #endregion //EnsureFlags
		#region EnsureFlag

	    /// <summary>
	    /// Ensures that the specified flag is set to the specified value
	    /// </summary>
	    /// <param name="flag"></param>
	    /// <param name="val"></param>
	    protected void EnsureFlag( ClientUIFlags flag, Object val )
	    {
            // This has an effect only before the first flag write, because PrivateEnsureFlags
            // reads the table only while Flags is -1.
            this._flagsHT[flag] = val;
	    }
		#endregion //EnsureFlag
		#region GetValue

	    /// <summary>
	    /// Class friendly core flag value get accessor
	    /// </summary>
	    /// <param name="flag"></param>
	    /// <param name="defaultVal"></param>
	    /// <param name="flagType"></param>
	    /// <returns></returns>
	    protected bool GetValue( ClientUIFlags flag, bool defaultVal, ClientUIFlagType flagType )
	    {
	        // Until a flag has been written, a query reads the value supplied through EnsureFlag,
	        // or returns its default when none was supplied.
	        if ( this.Flags == -1 )
	        {
	            this.EnsureFlags();
	            if ( _flagsHT[flag] == null )
	                return defaultVal;
	            if ( flagType == ClientUIFlagType.Boolean )
	                return this.GetBoolFlag( flag );
	            DefaultableBoolean supplied = this.GetDBFlag( flag );
	            if ( supplied == DefaultableBoolean.NotSet )
	                return defaultVal;
	            return supplied == DefaultableBoolean.True;
	        }

            if ( flagType == ClientUIFlagType.Boolean )
                return StateBot.CheckBoolFlag( Flags, flag );

            DefaultableBoolean db = StateBot.CheckFlag( Flags, flag );
            // When a three-state flag is NotSet, the caller's default is returned, not false.
            if ( db == DefaultableBoolean.NotSet )
                return defaultVal;
            return db == DefaultableBoolean.True;
            
	    }

		#endregion //GetValue
		#region SetValue

	    /// <summary>
	    /// Class friendly core flag value set accessor
	    /// </summary>
	    /// <param name="flag"></param>
	    /// <param name="value"></param>
	    protected void SetValue( ClientUIFlags flag, DefaultableBoolean value )
	    {
            // The flags must be calculated before the current part is subtracted, or the
            // arithmetic would work on the -1 marker.
            this.PrivateEnsureFlags();

            // Subtract out the current set value
            this.Flags -= StateBot.CheckFlagValueDB( Flags, flag );

            // Add in the new set value
            this.Flags += StateBot.CalculateFlag( flag, value );
	    }

	    /// <summary>
	    /// Class friendly core flag value set accessor
	    /// </summary>
	    /// <param name="flag"></param>
	    /// <param name="value"></param>
	    protected void SetValue( ClientUIFlags flag, bool value )
        {
            // Same order as the DefaultableBoolean version above, but this one subtracts the
            // flag's boolean part.
            this.PrivateEnsureFlags();

            // Subtract out the current set value
            this.Flags -= StateBot.CheckFlagValueBool( Flags, flag );

            // Add in the new set value
            this.Flags += StateBot.CalculateFlag( flag, value );
	    }

        #endregion //SetValue

        #region ConvertToUnit
        /// <summary>
        /// Converts the object to a Unit.
        /// </summary>
        /// <param name="obj">The object that needs to be converted to a Unit if possible</param>
        /// <param name="def">The default unit to return if the conversion fails</param>
        /// <param name="allowNegative">True to allow negative units.</param>
        /// <returns>The unit.</returns>
        /// <remarks>
        /// <para class="body">
        /// Converts an object to a unit.  If the object is already a Unit, then it just returns it
        /// if it is not already negative.  If the object is a string that ends in a digit then it
        /// will convert the value to a unit with a Pixel type; other strings that start with a
        /// digit are parsed as units.  Otherwise 'def' will be returned.
        /// </para>
        /// </remarks>
        internal static Unit ConvertToUnit(object obj, Unit def, bool allowNegative)
        {
            if (obj == null)
                return def;

            // A negative Unit becomes def unless allowNegative is set.
            if (obj is Unit)
                return ((Unit)obj).Value >= 0 || allowNegative ? (Unit)obj : def;

            string stringVal;
            if (!(obj is string))
                return def;
            
            stringVal = (string)obj;
            int strLen = stringVal.Length;
            if (strLen < 1)
                return def;

            // Check for single units character
            if (System.Char.IsDigit(stringVal[0]) ||
                (allowNegative && stringVal[0] == '-' && (strLen > 1 && System.Char.IsDigit(stringVal[1]))))
            {
                // A string of digits only becomes pixels, so "12" gives 12px, and "12pt" goes to
                // Unit.Parse instead; a value that is not a whole int, for example "1.5" or one too
                // large for int, gives def.
                int pixels;
                if (char.IsDigit(stringVal[strLen - 1]))
                    return int.TryParse(stringVal, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out pixels) ? Unit.Pixel(pixels) : def;

                return Unit.Parse(stringVal, System.Globalization.CultureInfo.InvariantCulture);
            }

            return def;
        }
        #endregion ConvertToUnit

        #endregion //Low level prop value methods

        #region StateBot

        /// <summary>
        /// Gets the object that manages the state values of this object.
        /// </summary>
        protected StateBot StateBot
        {
            get
            {
                if (this._stateBot == null)
                {
                    // The state is built on first use with this object's PropCount, so a derived
                    // class's PropCount must already give its final value when the StateBot is
                    // first touched.
                    this._stateBot = new StateBot((IClientState)this, this.PropCount, true);
                }
                return this._stateBot;
            }
        }

        #endregion //StateBot
    }
}
