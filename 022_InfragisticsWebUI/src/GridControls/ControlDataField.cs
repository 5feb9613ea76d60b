using System;
using System.ComponentModel;
using System.Web.UI;
using System.Xml;
using System.Xml.XPath;
using System.Collections;
using System.Drawing.Design;
using System.Security.Permissions;
using System.Web.UI.HtmlControls;

using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;


namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Base class for a grid column. Its key, visible index and captions persist through view
	/// state, and it takes part in XPath rendering as a "Field" node under its owning
	/// FieldCollection.
	/// </summary>
	public abstract class ControlDataField : ObjectBase, 
		ICollectionObject, 
		IXPathDataNavigableObject, 
		IXPathDataNavigableChild,
		IVisibleItem, ICloneable
	{
		private const string KEY = "F0";
		private const string VisibleIndexProp = "F1";
        private const string HiddenProp = "F2";

		private static readonly object EventKeyChanged = new object();
      
		private EventHandlerList _events;
		private FieldCollection _fieldCollection;
		private FieldCaption _headerCaption;
		private FieldCaption _footerCaption;
		private XPathDataNavigable _xml;
		private IDPair _idPair;
		
		private Type _type = typeof(string);

		private FormatRecordItemValue _formatFieldMethod = null;
        private int _renderIndex = -1;

		public ControlDataField() 
		{		}

		public ControlDataField(bool trackViewState) : base(trackViewState) 
		{ 	}

		#region Events

        /// <summary>
        /// If implemented, it gets the event handler list for the keys added.
        /// </summary>
        protected EventHandlerList Events
        {
            get
            {
                if (_events == null)
                {
                    _events = new EventHandlerList();
                }
                return _events;
            }
        }

		/// <summary>
		/// Event is raised when the Key is changed.
		/// </summary>
		[ LocalizedDescription("LD_WDG_CDF_E_KeyChanged") ]
        public event KeyChangedEventHandler KeyChanged
        {
			add
			{
				Events.AddHandler(EventKeyChanged, value);
			}
			remove
			{
				Events.RemoveHandler(EventKeyChanged, value);
			}
        }

	
		/// <summary>
		/// Triggers a <see cref="KeyChanged"/> event.
		/// </summary>
		/// <param name="oldKey"></param>
        protected void OnKeyChanged(string oldKey)
        {
			
			// The handler list is created lazily, so asking for it here may allocate it. Nothing
			// is raised when no handler is attached.
			if (Events[EventKeyChanged] != null)
			{
				KeyChangedEventArgs e	= new KeyChangedEventArgs(this, oldKey);
				KeyChangedEventHandler clickHandler = (KeyChangedEventHandler)Events[EventKeyChanged];
				clickHandler(this, e);
			}
        }

		#endregion //Events

		#region Object Model

		/// <summary>
		/// Gets/Sets an ID representing the underlying data field to bind to.
		/// </summary>
		
		[DefaultValue("")]
		public string Key
		{
			get 
			{
				return this.GetValue(KEY, string.Empty);
			}
			set 
			{
				// The old key is read before the write so that KeyChanged fires only when the
				// value really differs, and handlers receive the previous key.
				string oldKey = this.Key;
				SetValue(KEY, value, string.Empty);
				if (oldKey != value)
				{
					this.OnKeyChanged(oldKey);
				}
			}
		}

		/// <summary>
		/// The collection that owns the current instance.
		/// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public FieldCollection OwnerCollection
		{
			get
			{
				return _fieldCollection;
			}
		}

		/// <summary>
		/// Gets the caption for the field header.
		/// </summary>
        protected internal FieldCaption HeaderCaption
		{
			get
			{
				if ( _headerCaption == null )
				{
					_headerCaption = this.CreateHeaderCaption();
				}
				return _headerCaption;
			}
		}

		/// <summary>
		/// Gets whether the header caption has been instantiated
		/// </summary>
		protected internal bool HasHeaderCaption
		{
			get
			{
				return (_headerCaption != null);
			}
		}

		/// <summary>
		/// Gets the caption for the field footer.
		/// </summary>
        protected internal FieldCaption FooterCaption
		{
			get
			{
				if ( _footerCaption == null )
				{
					_footerCaption = this.CreateFooterCaption();
				}
				return _footerCaption;
			}
		}

		/// <summary>
		/// Gets whether the footer caption has been instantiated
		/// </summary>
		protected internal bool HasFooterCaption
		{
			get
			{
				return (_footerCaption != null);
			}
		}

		/// <summary>
		/// Gets/sets the type of the cell values for the current field.
		/// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public virtual Type Type
		{
			get
			{
				return _type;
			}
			set
			{
				_type = value;
			}
		}

		[DefaultValue( -1 )]
        internal int VisibleIndex
        {
            get
            {
                return this.GetValue(VisibleIndexProp, -1);
            }
            set
            {
				// The setter never writes VisibleIndexProp itself. The owner's visible-items
				// enumerator moves this field and its siblings, and writes the value through
				// IVisibleItem.VisibleIndex. A field with no owner ignores the assignment.
				if ( this.OwnerCollection != null )
				{
					((IVisibleItemsEnumerable)this.OwnerCollection).GetEnumerator().AdjustVisibleIndices(this, value);
				}
            }
        }

        /// <summary>
        /// Gets/Sets the FormatRecordItemValue delegate
        /// </summary>
        /// <remarks>This optional delegate is used when the Field is serverly formatted from within the GridModel framework.</remarks>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public FormatRecordItemValue FormatFieldMethod
        {
            get
            {
                return this._formatFieldMethod;
            }
            set
            {
                this._formatFieldMethod = value;
            }
        }
		
		#endregion //Object Model

		#region Methods of ControlDataField

		/// <summary>
		/// Factory method override for the header caption type
		/// </summary>
		/// <returns>An instance of ControlDataFieldCaption (or one of its derivatives)</returns>
		protected virtual FieldCaption CreateHeaderCaption()
		{
			return new FieldCaption(this);
		}

		/// <summary>
		/// Factory method override for the footer caption type
		/// </summary>
		/// <returns>An instance of ControlDataFieldCaption (or one of its derivatives)</returns>
		protected virtual FieldCaption CreateFooterCaption()
		{
			return new FieldCaption(this);
		}

		protected virtual void GenerateAttributes(Hashtable attributes)
		{
			
		}

		#endregion //Methods of ControlDataField
		#region IXPathDataNavigableObject Members

		IXPathDataNavigable IXPathDataNavigableObject.Xml
		{
			get 
			{
				// The navigator is built once and caches its siblings. Reset must be called after
				// fields are added, removed or reordered, or rendering walks stale neighbours.
				// This requires OwnerCollection to be set, because a null parent throws here.
				if (this._xml == null)
				{
					IXPathDataNavigableParent parent = this.OwnerCollection;
					IXPathDataNavigableObject nonRecordAttribute = null;

					IXPathDataNavigableObject firstChild, nextSibling, prevSibling; firstChild = nextSibling = prevSibling = null;
					firstChild = parent.GetFirstChild() as IXPathDataNavigableObject;
					nextSibling = parent.GetNextSibling(this) as IXPathDataNavigableObject;
					prevSibling = parent.GetPrevSibling(this) as IXPathDataNavigableObject;

					this._xml = new XPathDataNavigable(this, "Field", (IXPathDataNavigableObject)parent, nonRecordAttribute,
						firstChild, nextSibling, prevSibling, new XpathGenerateAttributes(this.GenerateAttributes));
				}
				return this._xml;
			}
		}
	
		void IXPathDataNavigableObject.Reset()
		{

			this._xml = null;
            // RenderIndex is cached, so it is cleared together with the navigator so that the next
            // render picks up the current position.
            this._renderIndex = -1;
		}

		#endregion

		#region ICollectionObject Members

		string ICollectionObject.GetObjectType()
		{
			string stype = this.GetType().FullName;
			// Dots in the type name are replaced by '~', e.g. "A.B.Field" becomes "A~B~Field".
			// Clone passes the same encoded form to CreateCollectionObject.
			stype = stype.Replace('.', '~');
			return stype;
		}


		void ICollectionObject.OnRemovedFromCollection(ObjectCollection owner)
		{
			this._fieldCollection = null;
		}

		void ICollectionObject.OnAddedToCollection(ObjectCollection owner)
		{
			this._fieldCollection = owner as FieldCollection;
		}

		void ICollectionObject.SetDirty()
		{
			// Every existing entry is marked dirty so that a field added to a tracking collection
			// saves its full state, not only the changes made after the add.
			ICollection keys = this.ViewState.Keys;
			foreach (string key in keys)
			{
				this.ViewState.SetItemDirty(key, true);
			}
			this.TrackViewState();
		}

		#endregion

		#region IXPathDataNavigableChild Members

        /// <summary>
        /// Zero-based index of the current instance in the readonly <see cref="FieldCollection"/> collection.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Index
		{
			get
			{
				// Returns -1 for a field that has no owner collection.
				if (this.OwnerCollection == null) return -1;
				return this.OwnerCollection.IndexOf(this);
			}
		}

        internal int RenderIndex
        {
            get
            {
                // The cache uses -1 as "not computed". A field with no owner also yields -1, so it
                // is recomputed on each read until the field is added.
                if (this._renderIndex == -1)
                    _renderIndex = this.Index;
                return this._renderIndex;
            }
        }

		#endregion

		#region Overrides

		protected override void SaveClientProperties()
		{
			base.SaveClientProperties();
			this.WriteClientOnlyProperty("key", this.Key);
			// The client reads "tmpl" as "1" only for TemplateDataField instances.
			this.WriteClientOnlyProperty("tmpl", (this is TemplateDataField) ? "1" : "0");
		}


		protected override object SaveViewState()
		{
			// Slot layout is [base, header, footer]. LoadViewState reads the same positions, so
			// the order must match. A null slot means that caption was never created, and it stays
			// uncreated on load.
			System.Collections.ArrayList state = new System.Collections.ArrayList
				{
					base.SaveViewState(),
					this._headerCaption == null ? null : ((IStateManager)this.HeaderCaption).SaveViewState(),
					this._footerCaption == null ? null : ((IStateManager)this.FooterCaption).SaveViewState()
				};

			return state;
		}

		protected override void LoadViewState(object state)
		{
			ArrayList savedState = (ArrayList)state;
			base.LoadViewState(savedState[0]);
			if (savedState[1] != null)
				((IStateManager)this.HeaderCaption).LoadViewState(savedState[1]);
			if (savedState[2] != null)
				((IStateManager)this.FooterCaption).LoadViewState(savedState[2]);
        }

        protected override void TrackViewState()
        {
            base.TrackViewState();
            // Only captions that already exist start tracking. A caption created later through
            // HeaderCaption or FooterCaption is not switched to tracking here.
            if (this._headerCaption != null)
                ((IStateManager)this.HeaderCaption).TrackViewState();
            if (this._footerCaption != null)
                ((IStateManager)this.FooterCaption).TrackViewState();
		}

		#endregion

		#region System.Object overrides

		public override string ToString()
		{
			return "Field " + this.Index.ToString() + " - " + this.Key;
		}

		#endregion

		#region IDPair stuff

		// Datakey will consist of one value only - the key.
		protected internal IDPair IDPair
		{
			get
			{
				// The IDPair is computed once from the current Key and Index. Later changes to the
				// key or position are not reflected in it.
				if ( _idPair == null )
				{
					this._idPair = new IDPair(new object[] { this.Key }, this.Index);
				}
				return this._idPair;
			}
		}
		#endregion

		#region Cloning

		/// <summary>
		/// Copies the properties of this instance to another
		/// </summary>
		/// <param name="field"></param>
		public virtual void CopyPropertiesTo( ControlDataField field)
		{
            field.FormatFieldMethod = this.FormatFieldMethod;
			field.Key = this.Key;
			field.Type = this.Type;
                        ((IVisibleItem)field).VisibleIndex = this.VisibleIndex;
		}

		/// <summary>
		/// Returns a cloned instance of this field. The cloned field will be created in an uninitialized state.
		/// </summary>
		/// <returns></returns>
		public ControlDataField Clone()
		{
			// This requires an owner collection, because the collection's factory creates the new
			// instance from the encoded type name.
			ControlDataField clone = this.OwnerCollection.CreateCollectionObject(this.GetType().FullName.Replace('.','~')) as ControlDataField;
			if (this.IsTrackingViewState)
				clone.TrackViewState();
			if ( clone != null )
			{
				this.CopyPropertiesTo(clone);
			}
			return clone;
		}

		#endregion //Cloning

        #region IVisibleItem Members

        int IVisibleItem.VisibleIndex
        {
            get
            {
                return this.VisibleIndex;
            }
            set
            {
                this.SetValue(VisibleIndexProp, value, -1);
            }
        }

        bool IVisibleItem.Hidden
        {
            get
            {
                // Fields always report themselves as not hidden.
                return false;
            }
        }

        #endregion IVisibleItem Members

        #region IXPathDataNavigableChild Members


        IXPathDataNavigableParent IXPathDataNavigableChild.Parent
        {
            get
            {
                return this.OwnerCollection;
            }
            set
            {
                throw new NotSupportedException();
            }
        }

        int IXPathDataNavigableChild.ChildIndex
        {
            get { throw new NotSupportedException(); }
        }

        #endregion

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

    }
	
}
