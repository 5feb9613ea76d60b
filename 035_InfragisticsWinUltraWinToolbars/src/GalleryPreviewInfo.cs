/*
 * Keeps the row layout of a popup gallery's preview strip. It gathers the item keys of the visible
 * groups and packs them into rows of availableColumns columns by column span. It tracks the top
 * row, the first visible item, the total rows and how many rows fit in availableHeight. Most
 * properties first call VerifyPreviewItems, which rebuilds the list and layout only when the
 * cached versions, filter key or tool size differ from the gallery, so changes are picked up
 * lazily on the next read. Setting CurrentRow or AvailableHeight raises a property-change
 * notification.
 */
using System;
using System.Text;
using Infragistics.Shared;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// Maintains the layout of the items shown in the preview area of a PopupGalleryTool.
    /// </summary>
    internal partial class GalleryPreviewInfo : SubObjectBase
    {

        #region Constructor

        /// <summary>
        /// Without a root tool, items stays null and VerifyPreviewItems returns early on every
        /// call, so all layout values keep their defaults.
        /// </summary>
        public GalleryPreviewInfo(PopupGalleryTool galleryInstance)
        {
            this.gallery = galleryInstance;
            PopupGalleryTool rootGallery = this.gallery.SharedProps.RootTool;
            if (rootGallery != null)
            {
                rootGallery.SubObjectPropChanged += new SubObjectPropChangeEventHandler(this.gallery_SubObjectPropChanged);

                this.items = new GalleryToolItemKeysCollection(rootGallery);
                this.VerifyPreviewItems();
            }
        }

        #endregion Constructor

        #region OnDispose

        /// <summary>
        /// Nulling items makes later Verify calls do nothing. The handler is removed from whatever
        /// root tool the gallery reports at this point.
        /// </summary>
        protected override void OnDispose()
        {
            if (this.items != null)
            {
                this.items.Dispose();
                this.items = null;
            }

            PopupGalleryTool tool = this.gallery.SharedProps.RootTool;
            if (tool != null)
                tool.SubObjectPropChanged -= new SubObjectPropChangeEventHandler(this.gallery_SubObjectPropChanged);

            base.OnDispose();
        }

        #endregion //OnDispose

        #region BringIntoView

        /// <summary>
        /// Repeats the row packing of LayoutItems to find the item's row, then scrolls to that row.
        /// An item that is not in the preview throws before any layout work is done.
        /// </summary>
        internal void BringIntoView(GalleryToolItem item)
        {
            if (!this.Items.Contains(item))
                throw new InvalidOperationException(SR.GetString("BringIntoViewItemNotInPreview"));

            this.VerifyPreviewItems();

            int columnsHit = 0;
            int row = 0;
            foreach (GalleryToolItem galleryItem in this.items)
            {
                // A new row starts only if the current row is not empty and this span would exceed
                // the column count, so an item wider than the preview still gets a row of its own.
                // With 3 columns and spans 1, 2, 1, 1, the rows are {1, 2} and {1, 1}.
                if (columnsHit > 0 && columnsHit + galleryItem.ColumnSpan > this.availableColumns)
                {
                    ++row;
                    columnsHit = 0;
                }

                if (galleryItem == item)
                {
                    this.BringIntoView(row);
                    break;
                }

                columnsHit += galleryItem.ColumnSpan;
            }
        }

        /// <summary>
        /// With CurrentRow 2, 3 fully visible rows and row 6, the test 6 &gt;= 5 holds, so
        /// CurrentRow becomes 4 and row 6 becomes the last visible row. A row already in view
        /// changes nothing, and the CurrentRow setter clamps the result.
        /// </summary>
        private void BringIntoView(int row)
        {
            if (row < this.CurrentRow)
                this.CurrentRow = row;
            else if (row >= this.CurrentRow + this.FullyVisibleRows)
                this.CurrentRow = row - this.FullyVisibleRows + 1;
        }

        #endregion // BringIntoView

        #region GetMaxColumnsInPreview

        internal int GetMaxColumnsInPreview()
        {
            this.VerifyPreviewItems();

            int columns = 0;
            foreach (GalleryToolItem item in this.items)
                columns += item.ColumnSpan;

            return columns;
        }

        #endregion // GetMaxColumnsInPreview

        #region NavigateFromItem

        internal GalleryToolItem NavigateFromItem(GalleryToolItem startItem, NavigationAction direction, bool wrapAround)
        {
            if (this.Items.Count == 0)
                return null;

            return this.Items.NavigateFromItem(startItem, direction, wrapAround, this.AvailableColumns);
        }

        #endregion // NavigateFromItem

        #region LayoutItems

        /// <summary>
        /// VerifyAvailableColumns may re-enter here with false when the column count changed. The
        /// nested call already sees the updated availableColumns and does not recurse, and this
        /// pass then lays out again with the same columns.
        /// </summary>
        private void LayoutItems(bool maintainCurrentRow)
        {
            this.VerifyAvailableColumns(false);

            int columnsHit = 0;
            int row = 0;
            int firstIndexOfRow = 0;

            int itemIndex = -1;
            foreach (GalleryToolItem galleryItem in this.items)
            {
                ++itemIndex;
                if (columnsHit > 0 && columnsHit + galleryItem.ColumnSpan > this.availableColumns)
                {
                    firstIndexOfRow = itemIndex;
                    ++row;
                    columnsHit = 0;
                }

                // In this mode the row is kept and firstVisibleItemIndex moves to that row's first
                // item. A currentRow past the last row leaves the index unchanged.
                if (maintainCurrentRow && this.currentRow == row)
                    this.firstVisibleItemIndex = firstIndexOfRow;

                // Otherwise the old top item stays in view: its row becomes current and the index
                // snaps to that row's first item. If no item has the old index, both values stay
                // as they were.
                if (!maintainCurrentRow && itemIndex == this.firstVisibleItemIndex)
                {
                    this.firstVisibleItemIndex = firstIndexOfRow;
                    this.currentRow = row;
                }

                columnsHit += galleryItem.ColumnSpan;
            }

            this.totalRows = row + 1;

            // The bottom padding is added once because the last row's bottom padding need not fit.
            // Height 100, item height 20, ItemPadding.Height 4 and Bottom 2 give (100 + 2) / 24 =
            // 4 rows. totalRows is at least 1 even when the list is empty, and fullyVisibleRows is
            // kept between 1 and totalRows.
            int visibleRows = (this.availableHeight + gallery.ItemPadding.Bottom)
                / Math.Max(1, gallery.ItemSizeInPreviewResolved.Height + gallery.ItemPadding.Height);
            this.fullyVisibleRows = Math.Max(1, Math.Min(visibleRows, totalRows));
        }

        #endregion // LayoutItems

        #region VerifyPreviewItems

        private void VerifyPreviewItems()
        {
            if (this.items == null)
                return;

            // The version fields start at -1, so the first comparison normally triggers a build.
            if (this.galleryItemsVersion != this.gallery.Items.Version ||
                this.galleryGroupsVersion != this.gallery.Groups.Version ||
                this.galleryFiltersVersion != this.gallery.GroupFilters.Version ||
                this.gallerySelectedFilterKey != this.gallery.SelectedGroupFilterKey ||
                !object.Equals(this.galleryToolSize, this.gallery.CurrentToolSizeInfo))
            {
                this.galleryItemsVersion = this.gallery.Items.Version;
                this.galleryGroupsVersion = this.gallery.Groups.Version;
                this.galleryFiltersVersion = this.gallery.GroupFilters.Version;
                this.gallerySelectedFilterKey = this.gallery.SelectedGroupFilterKey;
                this.galleryToolSize = this.gallery.CurrentToolSizeInfo;

                this.items.Clear();

                foreach (GalleryToolItemGroup group in this.gallery.GetAllVisibleGroups())
                {
                    foreach (GalleryToolItem item in group.Items)
                    {
                        // A key found in more than one visible group is kept only once, at its
                        // first position.
                        if (!this.items.Exists(item.Key))
                            this.items.Add(item.Key);
                    }
                }

                this.LayoutItems(false);
            }
        }

        #endregion //VerifyPreviewItems

        #region VerifyAvailableColumns

        /// <summary>
        /// Only a GalleryPreviewToolSizeInfo supplies the column count; any other size info leaves
        /// availableColumns alone. forceVerify relays out even when the columns are unchanged,
        /// which is needed when only heights changed.
        /// </summary>
        private void VerifyAvailableColumns(bool forceVerify)
        {
            PopupGalleryTool.GalleryPreviewToolSizeInfo toolSize = this.gallery.CurrentToolSizeInfo as PopupGalleryTool.GalleryPreviewToolSizeInfo;
            if (toolSize != null)
            {
                if (forceVerify || toolSize.PreviewColumns != this.availableColumns)
                {
                    this.availableColumns = toolSize.PreviewColumns;
                    this.LayoutItems(false);
                }
            }
        }

        #endregion // VerifyAvailableColumns

        #region Properties

        public int AvailableColumns
        {
            get
            {
                this.VerifyPreviewItems();
                return this.availableColumns;
            }
        }

        public int AvailableHeight
        {
            get { return this.availableHeight; }
            set
            {
                // verify before changing availableHeight
                this.VerifyPreviewItems();

                if (this.availableHeight != value)
                {
                    this.availableHeight = value;
                    // Forced because fullyVisibleRows depends on the height even when the column
                    // count stays the same.
                    this.VerifyAvailableColumns(true);
                    this.NotifyPropChange(GalleryPreviewInfoPropertyIds.AvailableHeight);
                }
            }
        }

        public bool CanScrollDown
        {
            // With 10 rows, 3 visible and CurrentRow 7, this is false, since 7 + 3 is not below
            // 10.
            get { return this.CurrentRow + this.FullyVisibleRows < this.TotalRows; }
        }

        public bool CanScrollUp
        {
            get { return this.CurrentRow > 0; }
        }

        public int CurrentRow
        {
            get { this.VerifyPreviewItems(); return this.currentRow; }
            set
            {
                this.VerifyPreviewItems();

                // The upper bound is applied first, so with TotalRows 0 the value drops to -1 and
                // is then raised to 0. The accepted range is 0 to TotalRows - 1, whatever
                // FullyVisibleRows is.
                if (value >= this.TotalRows)
                    value = this.TotalRows - 1;
                if (value < 0)
                    value = 0;

                if (this.currentRow != value)
                {
                    this.currentRow = value;
                    // Updates firstVisibleItemIndex for the new row before listeners are notified.
                    this.LayoutItems(true);
                    this.NotifyPropChange(GalleryPreviewInfoPropertyIds.CurrentRow);
                }
            }
        }

        public int FirstVisibleItemIndex { get { this.VerifyPreviewItems(); return this.firstVisibleItemIndex; } }

        public int FullyVisibleRows { get { this.VerifyPreviewItems(); return this.fullyVisibleRows; } }

        public GalleryToolItemKeysCollection Items { get { this.VerifyPreviewItems(); return this.items; } }

        public int TotalRows { get { this.VerifyPreviewItems(); return this.totalRows; } }

        #endregion Properties

        #region Event Handlers

        /// <summary>
        /// These changes only dirty the preview element; the version checks rebuild the list on the
        /// next property read.
        /// </summary>
        private void gallery_SubObjectPropChanged(PropChangeInfo propChange)
        {
            if (propChange.PropId.Equals(PropertyIds.Items) ||
                propChange.PropId.Equals(PropertyIds.Groups) ||
                propChange.PropId.Equals(PropertyIds.GroupFilters) ||
                propChange.PropId.Equals(PropertyIds.SelectedGroupFilter))
            {
                if (this.gallery.PreviewUIElement != null)
                    this.gallery.PreviewUIElement.DirtyChildElements();
            }

            if (propChange.PropId.Equals(PropertyIds.ItemSizeInPreview))
            {
                // A new item size changes how many rows and columns fit, so the layout is forced.
                this.VerifyAvailableColumns(true);

                if (this.gallery.PreviewUIElement != null)
                    this.gallery.PreviewUIElement.DirtyChildElements();
            }
        }

        #endregion Event Handlers

        #region Private Members

        private PopupGalleryTool gallery;
        private GalleryToolItemKeysCollection items;
        private int availableColumns;
        private int availableHeight;
        private int currentRow;
        private int totalRows;
        private int fullyVisibleRows = 1;
        private int firstVisibleItemIndex;
        private int galleryItemsVersion = -1;
        private int galleryGroupsVersion = -1;
        private int galleryFiltersVersion = -1;
        private string gallerySelectedFilterKey;
        private ToolBase.ToolSizeInfo galleryToolSize;

        #endregion Private Members
    }
}
