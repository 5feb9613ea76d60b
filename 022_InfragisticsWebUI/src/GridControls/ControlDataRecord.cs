/*
 * Represents one grid row bound to a data-source record, with its cells in a lazily created
 * ControlDataItemCollection. The row's Index is looked up from the owning record collection unless
 * set through SetIndex, and IDPair, DataKey and the XPath "Record" node all build on it. Values
 * for bound fields come from the data-source record, or from sample values in design mode. View
 * state is a two-slot list holding the base object's state and the cells' state. ResetProperties
 * clears the index, data record, view state and cells so the instance can be reused.
 */
using System;
using System.ComponentModel;
using System.Web.UI;
using System.Xml;
using System.Xml.XPath;
using System.Collections;

using Infragistics.Web.UI.GridControls;
using Infragistics.Web.UI.Framework;
using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.GridControls
{
	/// <summary>
	/// Abstracts how a data item should be provided a uniform data access interface in a single record across all indexes supported
	/// </summary>
    /// <remarks>Had to go for CollectionUIObject instead of base data object for it inter-operates with XPath, which records do not</remarks>
    public class ControlDataRecord : CollectionUIObject, IXPathDataNavigableObject, IXPathDataNavigableChild
    {
		#region Constructor
        public ControlDataRecord() { }
		#endregion //Constructor
		
		
		#region members

		/// <summary>
		/// -1 means the index has not been determined yet.
		/// </summary>
		private int						_index						= -1;
		private ControlDataItemCollection _items;
        /// <summary>
        /// A single-slot array that serves as DataKey when the data record has no key. The same
        /// instance is returned every time and overwritten in place.
        /// </summary>
        private object[] _emptyDataKey = new object[1];

		#endregion// members

		#region Object Model

		/// <summary>
		/// Replaces colons in the serialized dataKey attribute written by GenerateAttributes.
		/// </summary>
		internal const string ColonSubs = "~$~";

        public virtual ControlDataItemCollection Items
		{
			get
			{
				if ( this._items == null )
				{
					this._items = this.CreateControlDataItemCollection();
				}
				return this._items; 
			}
		}

		protected bool HasItems
		{
			get
			{
				return ( this._items != null );
			}
		}

		protected virtual ControlDataItemCollection CreateControlDataItemCollection()
		{
			return new ControlDataItemCollection(this);
		}

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public override int Index
        {
            get
            {
                // The index is looked up lazily in the owner. Without an owner it stays -1 and is
                // looked up again on the next read.
                if (_index == -1) { ControlDataRecordCollection owner = this.Owner; if(owner != null) { _index = owner.IndexOf(this); } }
                return _index;
            }
        }
        /// <summary>
        /// Sets the cached index directly; ResetProperties passes -1 to force a fresh lookup.
        /// </summary>
        protected internal void SetIndex(int index)
        {
            this._index = index;
        }

		protected internal override string FullAddress
		{
			get {
				return this.Index.ToString();
			}
        }
		#endregion //Object Model

		#region Methods of ControlDataRecord


        public new ControlDataRecordCollection Owner
        {
            get
            {
                // Hides the base Owner. It is null when the base owner is not a
                // ControlDataRecordCollection.
                return base.Owner as ControlDataRecordCollection;
            }
        }

		#region DataBind Methods

		/// <summary>
		/// Binds the current record to its data source.
		/// </summary>
		public void DataBind()
		{
			ControlDataRecordCollection ownerCollection = this.Owner;
			// Passes -1 to InitRecord, while the overload below passes the caller's index. Without
			// an owner or ControlMain, nothing happens.
			if (ownerCollection != null && ownerCollection.ControlMain != null)
				ownerCollection.ControlMain.InitRecord(this, -1);
		}

		/// <summary>
		/// Binds the current record to its data source.
		/// </summary>
		/// <param name="index">This will represent the index that this <i>instance</i> will act on behalf of.</param>
		public void DataBind(int index)
		{
			ControlDataRecordCollection ownerCollection = this.Owner;
			if (ownerCollection != null && ownerCollection.ControlMain != null)
				ownerCollection.ControlMain.InitRecord(this, index);
		}
		#endregion //DataBind Methods

		#endregion //Methods of ControlDataRecord

		#region Data Access Interface

		/// <summary>
		/// This is used to break the recusrion inherent between record and iems collection.
		/// </summary>
		private IXPathDataNavigableParent _xmlParent = null;


		#region Member Variables

        
        private IDPair				_idPair;
		private Infragistics.Web.UI.Framework.Data.DataRecord		_dataRecord;
		#endregion //Member Variables

		#region DataKey (DataRecord.Key)

		/// <summary>
		/// Provides the key to lookup the corresponding data source record / record within the grid model.
		/// </summary>
        public object[] DataKey
		{
			get
			{
				// With no data record the key is null. Otherwise it is the record's own key, or
				// the data-source index wrapped in one slot; for example, no key and source index
				// 7 give [7].
				if ( this.DataSourceRecord == null ) return null;

                if (this.DataSourceRecord.DataKey != null)
                    return this.DataSourceRecord.DataKey;

                this._emptyDataKey[0] = this.DataSourceRecord.DataSourceIndex;
                return this._emptyDataKey;
			}
        }

		#endregion //DataKey (DataRecord.DataKey)

		#region IDPair stuff
		protected internal IDPair IDPair
		{
			get
			{
				if ( _idPair == null )
				{
					// Built from the DataKey and Index current at first access and kept
					// afterwards. ResetProperties does not clear it.
					this._idPair = new IDPair(this.DataKey, this.Index);
				}
				return this._idPair;
			}
        }
        #endregion


		#region Data Record (DataRecord)

		/// <summary>
		/// Gets the data record for this instance
		/// </summary>
        protected internal Infragistics.Web.UI.Framework.Data.DataRecord DataSourceRecord
		{
			get
			{
				return this._dataRecord;
			}
			set 
			{
				if ( this._dataRecord != value )
				{
					this._dataRecord = value;
				}
                
                // Reports a change whenever a non-null record is assigned and the grid has
                // EnableDataViewState set, even if the same record is assigned again. ControlMain
                // must be a BaseGrid for the cast.
                if (this._dataRecord != null && ControlMain != null && ((BaseGrid)ControlMain).EnableDataViewState)
                {
                    this.NotifyPropertyChange();
                }
			}
		}

		#endregion //Data Record (DataRecord)

		#region DataItem
        /// <summary>
        /// Gets the actual data item being represented by this <see cref="ControlDataRecord"/>
        /// </summary>
        public override object DataItem
        {
            get
            {
                if (this.DataSourceRecord != null)
                    return this.DataSourceRecord.DataItem;

                return null; 
            }
            // The data item can only be supplied through DataSourceRecord.
            set { throw new System.NotSupportedException(); }
        }
		#endregion //DataItem

		#region GetValue

		public object GetValue(ControlDataField field)
		{
			if (field == null) return null;

			// Only BoundDataField yields a value; any other field type, or a null field, returns
			// null.
			if ( field is BoundDataField )
			{
				if ( ((BoundDataField)field).DataSourceField != null && this.DataSourceRecord != null)
				{
					return this.DataSourceRecord.GetValue(((BoundDataField)field).DataSourceField);
				}
				else if (this.ControlMain != null &&
							((BaseGrid)this.ControlMain).RunBot.DesignMode)
				{  
					// In design mode, sample values are chosen by the field's JavaScript type:
					// "number" gives the row index, "boolean" gives true on even rows, "date"
					// gives today, and anything else gives "abc". For example, row 3 yields 3 or
					// false.
					JsTypeResolver jsTypeResolver = new JsTypeResolver();
					string jsPrimitiveType;
					jsPrimitiveType = jsTypeResolver.ResolveTypeId( (((BoundDataField)field)).Type);
					
					switch (jsPrimitiveType)
					{
						case "number":
                            return this.Index;
						case "boolean":
                            return this.Index % 2 == 0;
						case "date":
							return DateTime.Today;
					}
					return "abc";
				}
			}
			return null;
		}

		#endregion GetValue

		#region Misc methods

		protected internal virtual void NotifyPropertyChange()
		{
            // Reports the change to the owner by index; this throws when there is no owner.
            this.Owner.MarkRecordChange(this.Index);
		}

		public virtual void ResetProperties()
		{
			// Resets the index so it is looked up again, and drops the data record, view-state
			// values and created cells.
			this.SetIndex(-1);
			this._dataRecord = null;
            this.ViewState.Clear();
			if ( this.HasItems ) this.Items.Reset();
        }


		#endregion //Misc methods

		#endregion Data Access Interface

        #region IXPathDataNavigableObject Members
        private IXPathDataNavigable _xml;
		private int _renderIndex = -1;

        protected internal int RenderIndex
        {
            get
            {
                // Caches Index until XPath Reset, so siblings keep a stable index during one
                // navigation pass.
                if (this._renderIndex == -1)
                    _renderIndex = this.Index;
                return this._renderIndex;
            }
        }

        protected virtual void GenerateAttributes(Hashtable attributes)
        {
			object[] dataKey = this.DataKey;
			if (dataKey != null && dataKey.Length > 0)
            {
				// The key is serialized with the grid's JavaScriptSerializer, and every ':'
				// becomes "~$~"; for example, "12:30" becomes "12~$~30".
				attributes["dataKey"] = BaseGrid.JavaScriptSerializer.Serialize(dataKey).Replace(":", ColonSubs);
            }
        }

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        IXPathDataNavigable IXPathDataNavigableObject.Xml
        {
            get
            {
                if (this._xml == null)
                {
                    IXPathDataNavigableParent parent = ((IXPathDataNavigableChild)this).Parent;
                    // The record's first child is its item collection. The parent's first child is
                    // passed separately as firstGrowNShrink.
                    IXPathDataNavigableObject firstChild = this.Items;
                    IXPathDataNavigableObject nextSibling = null;
                    IXPathDataNavigableObject prevSibling = null;
                    IXPathDataNavigableObject firstGrowNShrink = parent.GetFirstChild() as IXPathDataNavigableObject;

					// Sibling records come from the XPath parent, which is _xmlParent when set and
					// the owning collection otherwise.
					nextSibling = parent.GetNextSibling(this) as IXPathDataNavigableObject;
					prevSibling = parent.GetPrevSibling(this) as IXPathDataNavigableObject;

                    this._xml = new XPathDataNavigable(this, "Record", (IXPathDataNavigableObject)parent, firstChild,
                        firstGrowNShrink, nextSibling, prevSibling, new XpathGenerateAttributes(this.GenerateAttributes));
                }

                return _xml;
            }
        }

        void IXPathDataNavigableObject.Reset()
        {
            this._xml = null;
            this._renderIndex = -1;
        }

        #endregion

        #region IXPathDataNavigableChild Members

        IXPathDataNavigableParent IXPathDataNavigableChild.Parent
        {
            get
            {
                // A parent set through this interface takes precedence; when it is null, the
                // owning record collection is used.
                return (this._xmlParent != null) ? this._xmlParent : this.Owner;
            }
            set
            {
                this._xmlParent = value;
            }
        }

        int IXPathDataNavigableChild.ChildIndex
        {
            get
            {
                // The child index is the cached RenderIndex, not a fresh IndexOf.
                return this.RenderIndex;
            }
        }

        #endregion

        #region Overrides to cater for items saving/loading

        protected override void LoadViewState(object savedState)
        {
            ArrayList state = savedState as ArrayList;
            // Slot 0 holds the base state and slot 1 the cells' state. Loading the cells creates
            // the item collection if needed.
            base.LoadViewState(state[0]);
            if (state[1] != null)
                ((IStateManager)Items).LoadViewState(state[1]);
        }

        protected override object SaveViewState()
        {
            ArrayList state = new ArrayList();
            state.Add(base.SaveViewState());
            // HasItems avoids creating the collection just to save it. A null slot keeps the list
            // at two entries for LoadViewState.
            if(this.HasItems)
                state.Add(((IStateManager)Items).SaveViewState());
            else state.Add(null);
            return state;
        }

        #endregion
    }
}
