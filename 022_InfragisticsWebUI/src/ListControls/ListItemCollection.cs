#region Using directives

using System;
using System.Web.UI;
using Infragistics.Web.UI.Framework;

#endregion

namespace Infragistics.Web.UI.ListControls
{
    /// <summary>
    /// Represents a collection of <see cref="ListItem"/> objects.
    /// </summary>
    public class ListItemCollection : ObjectCollection, IStateManager
    {
        /// <summary>
        /// Gets the list control that owns the collection.
        /// </summary>
        protected internal virtual ListControl ListControl
        {
            get
            {
                return this.ControlMain as ListControl;
            }
        }

        /// <summary>
        /// The objectType argument is ignored, so every object restored or created by type becomes
        /// a plain item from the control.
        /// </summary>
        protected internal override ICollectionObject CreateCollectionObject(string objectType)
        {
            return this.CreateItem();
        }

        protected internal ListItem CreateItem()
        {
            // Returns null when the control's item is not a ListItem. It also throws if the
            // collection has no ListControl owner.
            return this.ListControl.CreateItem() as ListItem;
        }

        protected internal ListItem Add()
        {
            ListItem item = this.CreateItem();
            this.InternalAdd(item);
            return item;
        }

        protected internal ListItem Move(ListItem item, int index)
        {
            this.InternalMove(item, index);
            return item;
        }

        protected internal ListItem Insert(int index)
        {
            ListItem item = this.CreateItem();
            base.InternalInsert(index, item);
            return item;
        }

        /// <summary>
        /// Removes a <see cref="ListItem"/> instance from the collection.
        /// </summary>
        /// <param name="item">A <see cref="ListItem"/> to remove from the collection.</param>
        public void Remove(ListItem item)
        {
            // IndexOf returns -1 for an item that is not present, and passing -1 to RemoveAt does
            // not remove anything valid.
            base.RemoveAt(this.IndexOf(item));
        }

        protected override void OnInsertComplete(int index, object insertedItem)
        {
            base.OnInsertComplete(index, insertedItem);

            // Sets the owner after the base insert finishes, so the item points back to this
            // collection.
            ListItem item = insertedItem as ListItem;
            if (item != null)
            {
                item.Owner = this;
            }
        }

        /// <summary>
        /// Removes the <see cref="ListItem"/> at the specified index of the collection.
        /// </summary>
        /// <param name="index">The ordinal index of the item to remove.</param>
        public void RemoveAt(int index)
        {
            base.RemoveAt(index);
        }

        /// <summary>
        /// Gets a <see cref="ListItem"/> at the specified index of the collection.
        /// </summary>
        /// <value>a <see cref="ListItem"/> to retrieve, or null when the index is past the end.</value>
        public ListItem this[int index]
        {
            get
            {
                // An index past the end returns null, but a negative index is not checked here.
                if (index < this.List.Count)
                {
                    return (ListItem)this.List[index];
                }
                return null;
            }
            set
            {
                this.List[index] = value;
            }
        }
    }
}
