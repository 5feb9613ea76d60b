#region Using directives

using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Linq;

using ControlFramework = Infragistics.Web.UI.Framework;
using ExecFramework = Infragistics.Web.UI.Framework;

#endregion

namespace Infragistics.Web.UI.ListControls
{
    /// <summary>
    /// Represents a collection of <see cref="ImageItem"/> objects.
    /// </summary>
    public class ImageItemCollection : ListItemCollection
    {
        /// <summary>
        /// Adds an <see cref="ImageItem"/> to the collection.
        /// </summary>
        /// <param name="image">An <see cref="ImageItem"/> to add to the collection.</param>
        public void Add(ImageItem image)
        {
            this.InternalAdd(image);
            // Marks the collection dirty only once tracking has started, so items added earlier
            // are not written to view state as changes.
            if (((IStateManager)this).IsTrackingViewState)
                this.SetDirty();
        }

        /// <summary>
        /// Gets the index of a specific <see cref="ImageItem"/> in the collection.
        /// </summary>
        /// <param name="item">An <see cref="ImageItem"/> to locate in the collection.</param>
        /// <returns>The index of the specified item.</returns>
        public int IndexOf(ImageItem item)
        {
            return base.IndexOf(item);
        }

        /// <summary>
        /// Inserts an <see cref="ImageItem"/> into the collection at the specified index.
        /// </summary>
        /// <param name="index">The ordinal index at which to insert the item in the list.</param>
        /// <param name="item">An <see cref="ImageItem"/> to add to the collection.</param>
        public void Insert(int index, ImageItem item)
        {
            // Like Add, this marks the collection dirty once tracking has started.
            this.InternalInsert(index, item);
            if (((IStateManager)this).IsTrackingViewState)
                this.SetDirty();
        }

        /// <summary>
        /// Determines whether an image item is in the list.
        /// </summary>
        /// <param name="item">An <see cref="ImageItem"/> to locate in the collection.</param>
        /// <returns>Value indicating whether the <see cref="ImageItem"/> was found.</returns>
        public bool Contains(ImageItem item)
        {
            return base.Contains(item);
        }

        /// <summary>
        /// Removes an <see cref="ImageItem"/> instance from the collection.
        /// </summary>
        /// <param name="item">An <see cref="ImageItem"/> to remove from the collection.</param>
        public void Remove(ImageItem item)
        {
            this.InternalRemove(item);
        }

        /// <summary>
        /// Gets an <see cref="ImageItem"/> at the specified index of the collection.
        /// </summary>
        /// <value>an <see cref="ImageItem"/> to retrieve.</value>
        public new ImageItem this[int index]
        {
            get
            {
                // An index past the end gives null, because the base indexer returns null and
                // casting null succeeds.
                return (ImageItem)base[index];
            }
            set
            {
                base[index] = value;
            }
        }
    }
}
