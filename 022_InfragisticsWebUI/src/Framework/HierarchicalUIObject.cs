using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

using Infragistics.Web.UI.Framework.Data;

namespace Infragistics.Web.UI.Framework
{
    /// <summary>
    /// A tree item whose settings live in numbered state slots 1 to 3, with its children held in a
    /// collection that is created on first use.
    /// </summary>
    public class HierarchicalUIObject : CollectionUIObject, IHierarchicalDataObject
    {
        private HierarchicalObjectCollection _items;
        #region Properties
        
        #region DataPath

        /// <summary>
        /// Slots 1, 2 and 3 are used here, so PropCount must stay at 4 or more for these indexes to
        /// fit, slot 0 being the flags of the base class.
        /// </summary>
        [DefaultValue("")]
        [Browsable (false), NotifyParentProperty(true)]
        public string DataPath
        {
            get { return GetValue((int)DataObjectProps.DataPath, string.Empty); }
            set { SetValue((int)DataObjectProps.DataPath, value); }
        }

        #endregion //DataPath

        #region Populated

        /// <summary>
        /// Gets/Sets whether the node is populated or not.
        /// </summary>
        [Browsable (false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public bool Populated
        {
            get { return GetValue((int)DataObjectProps.Populated, false); }
            set { SetValue((int)DataObjectProps.Populated, value); }
        }

        #endregion //Populated

        #region IsEmptyParent

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden), Browsable (false)]
        public bool IsEmptyParent
        {
            get { return GetValue((int)DataObjectProps.IsEmptyParent, false); }
            set { SetValue((int)DataObjectProps.IsEmptyParent, value); }
        }

        #endregion //IsEmptyParent

		#region HierarchicalDataBoundControlMain

		/// <summary>
		/// This returns null unless ControlMain is a HierarchicalDataBoundControlMain, and the
		/// setter discards its value, so only overrides such as RootItem's can store one.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		internal virtual HierarchicalDataBoundControlMain HierarchicalDataBoundControlMain
		{
			get
			{
				return this.ControlMain as HierarchicalDataBoundControlMain;
			}

			set
			{
			}
		}

		#endregion //HierarchicalDataBoundControlMain

        #region Index

        /// <summary>
        /// Indicate the index of the <see cref="HierarchicalUIObject"/>
        /// </summary>
        [Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public int Index
        {
            get
            {
                // An item not yet in a collection has no owner and reports -1.
                HierarchicalObjectCollection owner = this.Owner;
                if (owner != null)
                {
                    return owner.IndexOf(this);
                }
                return -1;
            }
        }

        #endregion //Index

		#region Level

		/// <summary>
		/// Gets a value indicating the indentation level of the current node.
		/// </summary>
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[Browsable(false)]
		public virtual int Level
		{
			get
			{
				// Level counts parents, and the root reports -1, so a top-level item under the
				// root gets -1 + 1 = 0.
				if (null == this.ParentItem)
					return 0;

				return this.ParentItem.Level + 1;
			}
		}

		#endregion // Level

		#region FullAddress

		/// <summary>
		/// Gets the full path of the current node.
		/// </summary>
		protected internal override string FullAddress
		{
			get
			{
				// This assumes a parent always exists, and a detached item throws here; the root
				// overrides this property to end the recursion.
				HierarchicalUIObject node = this.ParentItem;
				string fullAddress = string.Empty;
				fullAddress = node.FullAddress;

				// The root returns an empty string, so a top-level item gets no leading dot; the
				// third child of the second top-level item reads "1.2".
				if (fullAddress.Length > 0)
				{
					fullAddress += ".";
				}

				fullAddress += this.Index.ToString();

				return fullAddress;
			}
		}

		#endregion // FullAddress

		#region IsAncestorOf
		
		/// <summary>
		/// Specifies whether the specified item is an ancestor of the current node.
		/// </summary>
		/// <param name="item"></param>
		/// <returns></returns>
		public bool IsAncestorOf(HierarchicalUIObject item)
		{
			return _isAncestorOf(this, item);
		}

        #endregion // IsAncestorOf

		#region _isAncestorOf

		/// <summary>
		/// A depth-first search through the whole subtree below currentNode, which never counts
		/// currentNode itself, so an item is not its own ancestor.
		/// </summary>
		private bool _isAncestorOf(HierarchicalUIObject currentNode, HierarchicalUIObject targetItem)
		{
			// Iterate the childs.
			foreach (HierarchicalUIObject node in currentNode.InnerItems)
			{
				// Check if the current node is the targetItem.
				if (node == targetItem)
				{
					return true;
				}

				// Check if the child is an ansector of the targetItem.
				if (_isAncestorOf(node, targetItem))
				{
					return true;
				}
			}

			return false;
		}

		#endregion // _isAncestorOf

		#region IsDescendantOf

		/// <summary>
		/// Specifies whether the specified item is a descendant of the current node.
		/// </summary>
		/// <param name="targetItem"></param>
		/// <returns></returns>
		public bool IsDescendantOf(HierarchicalUIObject targetItem)
		{
			// The walk starts at this item, so an item counts as a descendant of itself, unlike
			// IsAncestorOf.
			HierarchicalUIObject parentNode;

			// Iterate up the parent-node chain.
			for (parentNode = this; parentNode != null; parentNode = parentNode.ParentItem)
			{
				// Check if the node is the targetItem.
				if (parentNode == targetItem)
				{
					return true;
				}
			}
			return false;
		}

		#endregion // IsDescendantOf

		#region ParentItem

		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public virtual HierarchicalUIObject ParentItem
		{
			get
			{
				// The owning collection's owner is the parent item, so this throws when the item
				// has not been added to a collection.
				return this.Owner.Owner;
			}
		}

		#endregion // ParentItem

		#region Owner

		/// <summary>
		/// Gets the <see cref="HierarchicalObjectCollection"/> that holds the current
		/// node.
		/// </summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public new HierarchicalObjectCollection Owner
		{
            get { return base.Owner as HierarchicalObjectCollection; }
		    set { base.Owner = value; }
        }

		#endregion // Owner

		#region InnerItems

		/// <summary>
		/// Gets the <see cref="HierarchicalObjectCollection"/> containing the
		/// child nodes of the current node.
		/// </summary>
		[Browsable(false)]
		protected internal HierarchicalObjectCollection InnerItems
		{
			get
			{
                // Building the collection needs the hierarchical control main, so touching
                // InnerItems before that reference exists throws.
                if (this._items == null)
                {
                    this._items = this.HierarchicalDataBoundControlMain.CreateItemsCollection(this);
                    this._items.InitializeReferences(this.ControlMain, this);

					// A collection made after tracking has begun must track as well, or changes
					// made to it during this request would not be saved.
					if (this.IsTrackingViewState)
                    {
                        ((IStateManager)this._items).TrackViewState();
                    }
                }
                return this._items;
			}
            set
            {
                this._items = value;
            }
		}

        #endregion // InnerItems

        /// <summary>
        /// Initializes the references of the specified collection.
        /// </summary>
        /// <param name="collection"></param>
        /// <param name="control"></param>
        /// <param name="owner"></param>
        protected void InitializeReferences(ObjectCollection collection, WebControl control, object owner)
        {
            collection.InitializeReferences(control, owner);
        }

        #region HasChildren

        /// <summary>
        /// Gets a value indicating whether the node has child nodes.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public bool HasChildren
        {
            get
            {
                // This reads the field and not InnerItems, so asking about children never creates
                // the collection.
                if (this._items == null || this._items.Count <= 0)
                    return false;

                return true;
            }
        }

        #endregion // HasChildren

        #endregion // Properties

        #region Base Class Overrides

        #region PropCount

        /// <summary>
        /// Slot 0 holds the flags and slots 1 to 3 hold the properties above, which makes four.
        /// </summary>
        protected override int PropCount { get { return (int)DataObjectProps.Count; } }

        #endregion //PropCount

        #endregion //Base Class Overrides
    }
}
