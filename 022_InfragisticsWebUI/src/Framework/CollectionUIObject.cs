using System;
using System.Xml.XPath;
using System.Xml.Xsl;
using System.Collections;
using System.ComponentModel;
using System.Web.UI;




namespace Infragistics.Web.UI.Framework
{
	/// <summary>
	/// A UI object class especially designed to be used as the item of a data object collection, where the items are nor reusable.
	/// </summary>
    public class CollectionUIObject : UIObject, ICollectionObject, IDataObject, IClientState, ITemplatedObject
	{
		private object _owner;
		private object _dataItem;

		protected CollectionUIObject()
		{}

		protected CollectionUIObject (object owner) : this(owner, false)
		{			
		}

		protected CollectionUIObject (object owner, bool trackViewState) : base( trackViewState)
		{
			this._owner = owner;
		}

		/// <summary>
		/// Gets / sets the owner of the current instance
		/// </summary>
		protected internal object Owner
		{
			get
			{
				return this._owner;
			}
            set
            {
                this._owner = value;
            }
		}

		protected internal override string FullAddress
		{
			get {
				return this.Index.ToString();
			}
		}

		#region IDataObject Members

		/// <summary>
		/// Gets/sets the data item that the current instanceon represents.
		/// </summary>
        [Browsable(false)]
        public virtual object DataItem
		{
			get
			{
				return this._dataItem;
			}
			set
			{
				this._dataItem = value;
			}
		}

		#endregion

        /// <summary>
        /// Lets a collection process this as a removed element.
        /// </summary>
        /// <param name="owner"></param>
        protected internal virtual void OnRemovedFromCollection(ObjectCollection owner)
        {
            // safe check in case another collection add it meanwhile.
			if (this.Owner == owner) this.Owner = null;
        }
        /// <summary>
        /// Lets a collection process this as an added element.
        /// </summary>
        /// <param name="owner"></param>
        protected internal virtual void OnAddedToCollection(ObjectCollection owner)
        {
            // The collection that is adding the item becomes its owner. ControlMain
            // is still taken from the collection that is adding the item.
            if (this.Owner != owner)
                this.Owner = owner;
            this.ControlMain = owner.ControlMain;
            // When the owner is already tracking, the item starts tracking and marks all existing
            // values dirty, so state set before the add is saved.
            if (((IStateManager)owner).IsTrackingViewState)
            {
                this.TrackViewState();
                ((ICollectionObject)this).SetDirty();
            }
        }


        #region ICollectionObject Members

        void ICollectionObject.SetDirty()
        {
            ICollection keys = this.ViewState.Keys;
            foreach (string key in keys)
            {
                this.ViewState.SetItemDirty(key, true);
            }
        }

        void ICollectionObject.OnAddedToCollection(ObjectCollection owner)
        {
            this.OnAddedToCollection(owner);
        }

        void ICollectionObject.OnRemovedFromCollection(ObjectCollection owner)
        {
            this.OnRemovedFromCollection(owner);
        }

        string ICollectionObject.GetObjectType()
        {
            // Every item of this type reports the same type marker "$".
            return "$";
        }
        #endregion

        /// <summary>
        /// Gets the index of the current instance. Needs to be overridden.
        /// </summary>
        public virtual int Index
        {
            get
            {
                // Returns -1 unless a derived class overrides it.
                return -1;
            }
        }
    }
}
