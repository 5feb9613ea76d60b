/*
 * Binds a setting object to one grid column by its key and keeps that key in step when the column
 * is renamed. While the key is non-empty and a grid is reachable, the object subscribes to the
 * matching field's KeyChanged event. It unsubscribes when the key is replaced or when the object
 * leaves its collection. It also implements the collection callbacks, which record the first
 * owning collection and start view-state tracking to match the owner. It writes the key to client
 * state under "ck".
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

namespace Infragistics.Web.UI.GridControls
{
    /// <summary>
    /// Represents a setting for a single column.
    /// </summary>
    public class ColumnSetting : ObjectBase, ICollectionObject
    {
        #region Constants

        /// <summary>
        /// The id used to access the property that dictates the ColumnKey of
        /// the corresponding grid column.
        /// </summary>
        private const string ColumnKeyID = "CS_CK";

        #endregion Constants

        #region Members

        /// <summary>
        /// Grid given to the constructor; Grid returns it only while no owner collection is
        /// recorded.
        /// </summary>
        private WebDataGrid _grid = null;
        private ColumnSettingCollection ownerCollection = null;
        /// <summary>
        /// Non-null only while this object is subscribed to a field's KeyChanged event, which stops
        /// a second attach from subscribing twice.
        /// </summary>
        private KeyChangedEventHandler _keyChangedEvent = null;

        #endregion Members 

        #region Constructor

        /// <summary>
        /// Creates a new instance of the ColumnSetting class.
        /// </summary>
        public ColumnSetting(WebDataGrid grid)
        {
            _grid = grid;
        }

        /// <summary>
        /// Creates a new instance of the ColumnSetting class.
        /// </summary>
        public ColumnSetting()
        {
        }

        #endregion Constructor

        #region Properties

        #region Protected
        /// <summary>
        /// Gets the full object hierarchy address of this object within a collection chain.
        /// </summary>
        protected internal override string FullAddress
        {
            get
            {
                return this.ColumnKey;
            }
        }

        /// <summary>
        /// Gets the current DataGrid control.
        /// </summary>
        protected WebDataGrid Grid
        {
            get
            {
                // The owner collection takes precedence: if it exists but its ControlMain is not a
                // WebDataGrid, the result is null, not the constructor grid.
                if ( this.OwnerCollection != null )
                    return this.OwnerCollection.ControlMain as WebDataGrid;

                return _grid;
            }
        }

        /// <summary>
        /// Gets the collection to which this object currently belongs.
        /// </summary>
        protected internal ColumnSettingCollection OwnerCollection
        {
            get
            {
                return this.ownerCollection;
            }
        }
        #endregion Protected

        #region Public
        /// <summary>
        /// Gets or sets the key of the grid column to which this column setting corresponds.
        /// </summary>
        [LocalizedDescription("LD_P_ColumnKey")]
        [Editor("Infragistics.Web.UI.Design.ColumnSettingKeyEditor,Pelvalio.Web.Design.v8.3, Version=8.3.20083.1009, Culture=neutral, PublicKeyToken=7dd5c3163f2cd0cb", typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue("")]
        public string ColumnKey
        {
            get
            {
                return GetValue( ColumnKeyID, "" );
            }
            set
            {
                // The current key is read before it is overwritten because detaching looks up the
                // field by the key it still holds.
                string currentValue = this.ColumnKey;

                // An empty old key never led to a subscription, so there is nothing to detach.
                if (!string.IsNullOrEmpty(currentValue))
                    this.DetachEventHandlers();

                this.SetValue(ColumnKeyID, value);

                if (!string.IsNullOrEmpty(value))                    
                    this.AttachEventHandlers();
                
            }
        }
        #endregion Public

        #endregion Properties

        #region Methods

        #region Protected

        #region AttachEventHandlers
        protected internal void AttachEventHandlers()
        {
            if (this.Grid == null)
                return;

            ControlDataField field = null;

            // The key is looked up in Fields first and in Columns only when Fields has no match.
            if (this.Grid.Fields != null)
                field = this.Grid.Fields.FromKey(ColumnKey);

            if ((field == null) && (this.Grid.Columns != null))
                field = this.Grid.Columns.FromKey(ColumnKey);

            if (( field != null ) && ( this._keyChangedEvent == null ))
            {
                this._keyChangedEvent = new KeyChangedEventHandler(this.ColumnKeyChanged);
                // A second delegate instance is subscribed, but delegates with the same target and
                // method compare equal, so removing the stored one later unsubscribes it.
                field.KeyChanged += new KeyChangedEventHandler(this.ColumnKeyChanged);
            }
        }
        #endregion //AttachEventHandlers

        #region DetachEventHandlers
        protected internal void DetachEventHandlers()
        {
            if (this.Grid == null)
                return;

            ControlDataField field = null;

            if (this.Grid.Fields != null)
                field = this.Grid.Fields.FromKey(ColumnKey);

            if ((field == null) && (this.Grid.Columns != null))
                field = this.Grid.Columns.FromKey(ColumnKey);                

            // Without a stored delegate nothing was subscribed, so nothing is removed.
            if ( (field != null ) && ( this._keyChangedEvent != null) )
            {
                field.KeyChanged -= this._keyChangedEvent;
                this._keyChangedEvent = null;
            }
        }
        #endregion //DetachEventHandlers

        #endregion //Protected

        #region Private

        private void ColumnKeyChanged(object sender, Infragistics.Web.UI.GridControls.KeyChangedEventArgs e)
        {
            // SetValue is called directly, not through ColumnKey, so the subscription stays on the
            // renamed field and later lookups use its new key.
            this.SetValue(ColumnKeyID, e.Field.Key);
        }
        #endregion Private

        #endregion Methods

        #region Interface ICollectionObject

        void ICollectionObject.OnAddedToCollection(ObjectCollection owner)
        {
            // Only the first owner is recorded; adding the object to another collection leaves the
            // original owner in place.
            if ( this.ownerCollection == null )
                this.ownerCollection = owner as ColumnSettingCollection;

            if (((IStateManager)owner).IsTrackingViewState)
            {
                // When the owner already tracks view state, this object starts tracking too and
                // marks every stored value dirty, so values set before it was added are still
                // persisted.
                this.TrackViewState();
                ((ICollectionObject)this).SetDirty();
            }
            this.AttachEventHandlers();
        }

        void ICollectionObject.OnRemovedFromCollection(ObjectCollection owner)
        {
            // The owner is cleared only when this is the collection that was recorded, so removal
            // from another collection keeps it.
            if ( this.ownerCollection == owner )
                this.ownerCollection = null;

            this.DetachEventHandlers();
        }

        string ICollectionObject.GetObjectType()
        {
            // Dots are replaced by tildes, so a plain ColumnSetting reports
            // "Infragistics~Web~UI~GridControls~ColumnSetting"; a derived type reports its own
            // name.
            return this.GetType().FullName.Replace( '.', '~' );
        }

        /// <summary>
        /// Marks the state item dirty.
        /// </summary>
        void ICollectionObject.SetDirty()
        {
            System.Collections.ICollection keys = this.ViewState.Keys;

            // Each existing view-state key is flagged, so all current values are saved again, not
            // only the ones changed since tracking began.
            foreach (string key in keys)
                this.ViewState.SetItemDirty(key, true);
        }

        int ICollectionObject.Index
        {
            get
            {                
                if ( this.ownerCollection != null )
                    return this.ownerCollection.IndexOf(this);

                // -1 means the object has no owner collection.
                return -1;
            }
        }

        #endregion Interface ICollectionObject

        #region Base Overrides

        #region PropCount
        /// <summary>
        /// Indicates the number of properties in this object.
        /// </summary>
        protected override int PropCount
        {
            get
            {
                return (int)ColumnSettingProps.Count;
            }
        }
        #endregion PropCount

        #region SaveClientProperties
        /// <summary>
        /// Saves the current state of the control in the ClientState.
        /// </summary>
        protected override void SaveClientProperties()
        {
            // The key is written before the base properties.
            this.WriteClientOnlyProperty("ck", ColumnKey);
            base.SaveClientProperties();
        }
        #endregion //SaveClientProperties

        #endregion //Base Overrides        
    }
}
