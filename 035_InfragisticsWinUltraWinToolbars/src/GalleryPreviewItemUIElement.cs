/*
 * Draws one gallery item inside the preview area. Most behavior comes from the base item element.
 * This class routes tool, mouse-position and ignore-mouse queries to the enclosing preview
 * elements, and places tooltips below the enclosing ribbon area, tab page or group.
 */
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// Represents an item in the <see cref="PopupGalleryTool"/>'s preview area.
    /// </summary>
    public partial class GalleryPreviewItemUIElement : GalleryItemUIElementBase
    {
        public GalleryPreviewItemUIElement(UIElement parent, GalleryToolItem item)
            : base(parent, item)
        {
        }

        /// <summary>
        /// Assumes the parent is a GalleryPreviewItemAreaUIElement, which is how that element
        /// creates these children.
        /// </summary>
        protected internal override PopupGalleryTool GalleryTool
        {
            get { return ((GalleryPreviewItemAreaUIElement)this.Parent).GalleryTool; }
        }

        /// <summary>
        /// True while GalleryPreviewUIElement.Update forces a synchronous repaint.
        /// </summary>
        protected internal override bool IgnoreMouseEvents
        {
            get { return this.PreviewAreaElement.IgnoreMouseEvents; }
        }

        public override GalleryArea ItemLocation { get { return GalleryArea.Preview; } }

        /// <summary>
        /// Stored on the preview element when there is one, so all of its items share a single last
        /// mouse position.
        /// </summary>
        protected internal override Point LastMousePosition
        {
            get { return PreviewAreaElement == null ? base.LastMousePosition : PreviewAreaElement.LastMousePosition; }
            set
            {
                if (this.PreviewAreaElement == null)
                    base.LastMousePosition = value;
                else
                    this.PreviewAreaElement.LastMousePosition = value;
            }
        }

        internal override bool ShowText { get { return this.GalleryTool.ShowItemTextInPreview; } }

        /// <summary>
        /// Uses the nearest ribbon area, tab page or ribbon group ancestor, tried in that order,
        /// and converts it to screen coordinates. With no such ancestor or no control, the base
        /// rectangle is returned.
        /// </summary>
        protected override Rectangle ToolTipExclusionRect
        {
            get
            {
                UIElement ancestor = this.GetAncestor(typeof(RibbonAreaUIElement));

                if (ancestor == null)
                    ancestor = this.GetAncestor(typeof(RibbonTabPageUIElement));

                if (ancestor == null)
                    ancestor = this.GetAncestor(typeof(RibbonGroupUIElement));

                Control control = this.Control;
                if (control != null && ancestor != null)
                    return control.RectangleToScreen(ancestor.Rect);

                return base.ToolTipExclusionRect;
            }
        }

        /// <summary>
        /// The tooltip goes at the item's left edge, 5 pixels below the bottom of that same
        /// ancestor, or at the item's top-left when there is no ancestor. Without a control, the
        /// base location is kept.
        /// </summary>
        protected override Point ToolTipLocation
        {
            get
            {
                Point screenPoint = base.ToolTipLocation;

                Control control = this.Control;
                if (control != null)
                {
                    UIElement ancestor = this.GetAncestor(typeof(RibbonAreaUIElement));
                    if (ancestor == null)
                        ancestor = this.GetAncestor(typeof(RibbonTabPageUIElement));
                    if (ancestor == null)
                        ancestor = this.GetAncestor(typeof(RibbonGroupUIElement));
                    if (ancestor != null)
                        screenPoint = control.PointToScreen(new Point(this.Rect.Left, ancestor.Rect.Bottom + 5));
                    else
                        screenPoint = control.PointToScreen(this.Rect.Location);
                }

                return screenPoint;
            }
        }

        public override AppStyling.UIRole UIRole
        {
            get { return Item.PreviewUIRole; }
        }

        /// <summary>
        /// Looked up on first use and cached.
        /// </summary>
        internal GalleryPreviewUIElement PreviewAreaElement
        {
            get
            {
                if (this.previewAreaElement == null)
                    this.previewAreaElement = (GalleryPreviewUIElement)this.GetAncestor(typeof(GalleryPreviewUIElement));

                return this.previewAreaElement;
            }
        }

        private GalleryPreviewUIElement previewAreaElement;
    }
}
