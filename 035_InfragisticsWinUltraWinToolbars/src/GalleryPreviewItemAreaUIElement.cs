/*
 * Lays out the preview items as child elements, reusing existing ones. Starting at
 * PreviewInfo.FirstVisibleItemIndex, it packs items into rows by column span, centers the rows
 * that fit vertically, and stops at the first row that does not fit. It also resolves the area's
 * appearance and clears the gallery's active preview item when the mouse leaves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// The UIElement which contains the items in the <see cref="PopupGalleryTool"/> dropdown's preview portion.
    /// </summary>
    public partial class GalleryPreviewItemAreaUIElement : UIElement
    {
        private PopupGalleryTool gallery;

        public GalleryPreviewItemAreaUIElement(UIElement parent, PopupGalleryTool gallery)
            : base(parent)
        {
            this.gallery = gallery;
            this.PrimaryContext = this.gallery;
        }

        protected override bool ClipChildren { get { return true; } }

        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            // The hot-track appearance is resolved before the regular one only for the active
            // tool. It is skipped while customizing, when there is no manager, or inside a ribbon
            // group that cannot hot track.
            bool isActiveTool = this.GalleryTool.IsActiveTool;
            if (isActiveTool && this.GalleryTool.OwnerIsRibbonGroup && !this.GalleryTool.OwningRibbonGroup.CanHotTrack)
                isActiveTool = false;

            if (this.ToolbarsManager == null || this.ToolbarsManager.Customizing)
                isActiveTool = false;

            if (isActiveTool)
                this.GalleryTool.ResolveHotTrackPreviewItemAreaAppearance(ref appearance, ref requestedProps, this.UIRole);

            this.GalleryTool.ResolvePreviewItemAreaAppearance(ref appearance, ref requestedProps, this.UIRole);
        }

        protected override void OnMouseLeave()
        {
            this.GalleryTool.ClearActiveItem(true, GalleryArea.Preview);
        }

        #region UIRole

        public override UIRole UIRole
        {
            get
            {
                UltraToolbarsManager manager = this.GalleryTool.ToolbarsManager;
                if (manager != null)
                    return StyleUtils.GetRole(manager, StyleUtils.Role.PopupGalleryPreviewArea);

                return null;
            }
        }

        #endregion 

        protected override void PositionChildElements()
        {
            UIElementsCollection existingChildren = this.ChildElements;
            // Existing children are set aside and the collection is reset, so only elements
            // re-added below remain children; matching old elements are reused.
            this.childElementsCollection = null;

            Rectangle rectInsideBorders = this.RectInsideBorders;
            Margins itemPadding = this.gallery.ItemPadding;

            int availableColumns = this.gallery.PreviewInfo.AvailableColumns;
            int itemSizeInPreviewSpace = Math.Max(1, this.gallery.ItemSizeInPreviewResolved.Height + itemPadding.Height);
            
            // Only whole rows count, with at least one. With an inner height of 100 and 24 pixels
            // per row, 4 rows use 96 pixels, and the first row starts 2 pixels lower to center
            // them.
            int visibleRows = Math.Max(1, rectInsideBorders.Height / itemSizeInPreviewSpace);
            int totalVisibleHeight = Math.Min(rectInsideBorders.Height, visibleRows * itemSizeInPreviewSpace);

            Point elementLocation = rectInsideBorders.Location;
            elementLocation.Offset(0, (rectInsideBorders.Height - totalVisibleHeight) / 2);
            elementLocation.Offset(itemPadding.Left, itemPadding.Top);

            int columnsHit = 0;
            int row = 0;

            GalleryToolItemKeysCollection items = this.gallery.PreviewInfo.Items;
            for (int i = this.gallery.PreviewInfo.FirstVisibleItemIndex; i < items.Count; i++)
            {
                GalleryToolItem galleryItem = this.gallery.PreviewInfo.Items[i];

                // Uses the same packing rule as GalleryPreviewInfo, so rows here match its rows as
                // long as FirstVisibleItemIndex starts a row.
                if (columnsHit > 0 && columnsHit + galleryItem.ColumnSpan > availableColumns)
                {
                    columnsHit = 0;
                    ++row;
                    // Layout ends at the first row past the visible ones, or once a row's top
                    // falls outside the area; later items get no element.
                    if (row >= visibleRows)
                        return;

                    elementLocation.X = rectInsideBorders.X + itemPadding.Left;
                    elementLocation.Y += gallery.ItemSizeInPreviewResolved.Height + itemPadding.Height;
                    if (elementLocation.Y >= rectInsideBorders.Bottom)
                        return;
                }

                columnsHit += galleryItem.ColumnSpan;
                // An old element is reused only when its context is this same gallery item.
                GalleryPreviewItemUIElement itemElement =
                    (GalleryPreviewItemUIElement)UIElement.ExtractExistingElement(existingChildren,
                        typeof(GalleryPreviewItemUIElement), true, galleryItem);

                if (itemElement == null)
                    itemElement = new GalleryPreviewItemUIElement(this, galleryItem);

                Size columnSize = this.gallery.ItemSizeInPreviewResolved;
                // The width covers the item's column span without the padding between columns, and
                // the height is capped at the area height.
                Size itemSize = new Size(
                    columnSize.Width * galleryItem.ColumnSpan,
                    Math.Min(rectInsideBorders.Height, this.gallery.ItemSizeInPreviewResolved.Height));

                Rectangle itemRect = new Rectangle(elementLocation, itemSize);

                itemElement.Rect = itemRect;
                this.ChildElements.Add(itemElement);
                elementLocation.X = itemRect.Right + itemPadding.Width;
            }
        }

        #region Internals

        internal UltraToolbarsManager ToolbarsManager
        {
            get { return this.GalleryTool.ToolbarsManager; }
        }

        internal PopupGalleryTool GalleryTool
        {
            get { return this.gallery; }
        }

        #endregion Internals
    }
}
