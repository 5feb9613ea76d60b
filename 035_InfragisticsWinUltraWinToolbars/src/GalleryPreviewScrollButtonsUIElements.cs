/*
 * Provides the up and down scroll buttons for the preview. A click moves PreviewInfo.CurrentRow by
 * one row when scrolling that way is possible, and each button is enabled only while it is. The
 * row change relays out the preview and raises a notification that makes GalleryPreviewUIElement
 * re-position its children.
 */
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinToolbars
{
    public partial class GalleryPreviewScrollDownButtonUIElement : GalleryPreviewButtonUIElement
    {
        public GalleryPreviewScrollDownButtonUIElement(UIElement parent)
            : base(parent)
        {
        }

        protected internal override ArrowUIElement.ArrowOrientation ArrowOrientation
        {
            get { return ArrowUIElement.ArrowOrientation.Down; }
        }

        protected override bool ButtonClick()
        {
            if (this.GalleryTool.PreviewInfo.CanScrollDown)
            {
                // The increment reads and then sets CurrentRow, whose setter clamps the value,
                // relays out and notifies. Returning true marks the click as handled.
                ++this.GalleryTool.PreviewInfo.CurrentRow;
                this.Invalidate();
                return true;
            }
            
            return base.ButtonClick();
        }

        public override bool Enabled
        {
            get { return this.GalleryTool.PreviewInfo.CanScrollDown; }
        }

        public override UIRole UIRole
        {
            get
            {
                UltraToolbarsManager manager = this.GalleryTool.ToolbarsManager;
                if (manager != null)
                    return StyleUtils.GetRole(manager, StyleUtils.Role.PopupGalleryPreviewScrollDownButton);

                return null;
            }
        }
    }

    public partial class GalleryPreviewScrollUpButtonUIElement : GalleryPreviewButtonUIElement
    {
        public GalleryPreviewScrollUpButtonUIElement(UIElement parent)
            : base(parent)
        {
        }

        protected internal override ArrowUIElement.ArrowOrientation ArrowOrientation
        {
            get { return ArrowUIElement.ArrowOrientation.Up; }
        }

        protected override bool ButtonClick()
        {
            if (this.GalleryTool.PreviewInfo.CanScrollUp)
            {
                // Works like scrolling down but moves one row up; the setter keeps the row at 0 or
                // above.
                --this.GalleryTool.PreviewInfo.CurrentRow;
                this.Invalidate();
                return true;
            }

            return base.ButtonClick();
        }

        public override bool Enabled
        {
            get { return this.GalleryTool.PreviewInfo.CanScrollUp; }
        }

        /// <summary>
        /// Only the up button rounds a corner, the top-right, matching the Office2007 preview
        /// border's rounded top-right corner.
        /// </summary>
        protected override Corners RoundedCorners { get { return Corners.TopRight; } }

        public override UIRole UIRole
        {
            get
            {
                UltraToolbarsManager manager = this.GalleryTool.ToolbarsManager;
                if (manager != null)
                    return StyleUtils.GetRole(manager, StyleUtils.Role.PopupGalleryPreviewScrollUpButton);

                return null;
            }
        }
    }
}
