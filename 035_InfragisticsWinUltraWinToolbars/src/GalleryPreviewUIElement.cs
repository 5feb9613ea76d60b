/*
 * Hosts a popup gallery's preview area. It splits its rectangle into a right-hand column of
 * scroll-up, scroll-down and drop-down buttons, with an item area to their left. It draws
 * style-specific borders, with a rounded right edge under Office2007. It listens to the gallery's
 * PreviewInfo and dirties its children on any change there, so scrolling or resizing re-runs
 * PositionChildElements. It also sets the gallery's active state on mouse enter and leave, shares
 * mouse state with its item elements, and opens the gallery's dropdown through IPopupElement.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// Represents a UIElement that contains the preview area of a <see cref="PopupGalleryTool"/>.
    /// </summary>
    public partial class GalleryPreviewUIElement : UIElement, IPopupElement
    {
        #region Constants

        /// <summary>
        /// Width in pixels of the button column along the right edge.
        /// </summary>
        internal const int BUTTONAREAWIDTH = 15;

        #endregion // Constants

        #region Private Members

        private PopupGalleryTool gallery;
        private bool ignoreMouseEvents;
        private Point lastMousePosition = Point.Empty;

        #endregion // Private Members

        #region Constructor

        public GalleryPreviewUIElement(UIElement parent, PopupGalleryTool gallery)
            : base(parent)
        {
            this.InitializeElement(gallery);
        }

        #endregion // Constructor

        #region Properties

        /// <summary>
        /// The getter depends only on the resolved toolbar style: rounded for Office2007 and solid
        /// for all other styles.
        /// </summary>
        public override UIElementBorderStyle BorderStyle
        {
            get
            {
                ToolbarStyle style = this.ToolbarsManager.StyleResolved;
                if (style == ToolbarStyle.Office2007)
                    return UIElementBorderStyle.Rounded1;

                return UIElementBorderStyle.Solid;
            }
            set
            {
                base.BorderStyle = value;
            }
        }

        #endregion // Properties

        #region Overridden Methods

        /// <summary>
        /// Office2007 clips to the element itself, whose Region is rounded for that style.
        /// </summary>
        protected override bool ClipSelf
        {
            get
            {
                if (this.ToolbarsManager.StyleResolved == ToolbarStyle.Office2007)
                    return true;

                return base.ClipSelf;
            }
        }

        /// <summary>
        /// The first context that is a tool or a gallery item decides the result. A tool must be
        /// this exact gallery tool, and an item must belong to the same logical tool. Contexts of
        /// other types are skipped, and when neither kind is present the search continues.
        /// </summary>
        protected override bool ContinueDescendantSearch(Type type, object[] contexts)
        {
            if (null != contexts)
            {
                for (int i = 0; i < contexts.Length; i++)
                {
                    if (contexts[i] is ToolBase)
                    {
                        ToolBase tag = (ToolBase)contexts[i];
                        return tag == this.GalleryTool;
                    }
                    else if (contexts[i] is GalleryToolItem)
                    {
                        GalleryToolItem item = (GalleryToolItem)contexts[i];
                        return this.GalleryTool != null
                            && this.GalleryTool.IsSameLogicalTool(item.GalleryTool);
                    }
                }
            }

            return true;
        }

        /// <summary>
        /// Only Office2007 draws its own border. The color comes from InitAppearance, and only the
        /// top-right and bottom-right corners are rounded. The pen is disposed in the finally block
        /// even if drawing throws.
        /// </summary>
        protected override void DrawBorders(ref UIElementDrawParams drawParams)
        {
            ToolbarStyle style = this.ToolbarsManager.StyleResolved;

            switch (style)
            {
                default: // future proofing for unknown styles
                    base.DrawBorders(ref drawParams);
                    break;

                case ToolbarStyle.Office2007:
                    {
                        AppearanceData appearance = new AppearanceData();
                        AppearancePropFlags flags = AppearancePropFlags.BorderColor;

                        this.InitAppearance(ref appearance, ref flags);

                        Pen pen = new Pen(appearance.BorderColor);
                        try
                        {
                            DrawUtility.DrawRounded1Border(drawParams.Graphics, System.Windows.Forms.Border3DSide.All, pen, this.Rect, drawParams.InvalidRect,
                                Corners.TopRight | Corners.BottomRight, true);
                        }
                        finally
                        {
                            if (pen != null)
                                pen.Dispose();
                        }

                    
                    }
                    break;
            }
           
        }

        /// <summary>
        /// Supplies only the border color, chosen by style, and clears its flag in requestedProps
        /// to mark it resolved. Unknown styles leave both untouched.
        /// </summary>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            ToolbarStyle style = this.ToolbarsManager.StyleResolved;

            switch (style)
            {
                default: // future proofing for unknown styles
                    return;

                case ToolbarStyle.Office2007:
                    if ((requestedProps & AppearancePropFlags.BorderColor) != 0)
                    {
                        appearance.BorderColor = Office2007ColorTable.Colors.PopupGalleryPreviewBorderColor;
                        requestedProps &= ~AppearancePropFlags.BorderColor;
                    }
                    break;

                case ToolbarStyle.Office2003:
                case ToolbarStyle.VisualStudio2005:
                    if ((requestedProps & AppearancePropFlags.BorderColor) != 0)
                    {
                        appearance.BorderColor = this.ToolbarsManager.MSColors.ToolBorder;
                        requestedProps &= ~AppearancePropFlags.BorderColor;
                    }
                    break;

                case ToolbarStyle.Office2000:
                case ToolbarStyle.OfficeXP:
                    if ((requestedProps & AppearancePropFlags.BorderColor) != 0)
                    {
                        appearance.BorderColor = SystemColors.ControlDark;
                        requestedProps &= ~AppearancePropFlags.BorderColor;
                    }
                    break;
            }
        }

        /// <summary>
        /// Removes the handler added in InitializeElement.
        /// </summary>
        protected override void OnDispose()
        {
            base.OnDispose();
            this.gallery.PreviewInfo.SubObjectPropChanged -= new Shared.SubObjectPropChangeEventHandler(this.PreviewInfo_SubObjectPropChanged);
        }

        protected override void OnAfterDraw(ref UIElementDrawParams drawParams)
        {
            // Draw the 'Selection' Indicator if the Customize dialog is up
            // and this control is selected.
            UltraToolbarsManager manager = this.ToolbarsManager;

            if (manager != null)
            {
                // A 2-pixel rectangle inset by one pixel marks the gallery as the object selected
                // in the customize dialog.
                if (manager.Customizing &&
                    manager.CustomizeDialog != null &&
                    manager.CustomizeDialog.SelectedObject == this.GalleryTool)
                {
                    using (Pen drawPen = Utilities.CreatePen(SystemColors.ControlText, 2F))
                        drawParams.Graphics.DrawRectangle(drawPen, Rectangle.Inflate(this.Rect, -1, -1));
                }
            }
            
            base.OnAfterDraw(ref drawParams);
        }

        /// <summary>
        /// Before the base handling runs, the hosting control is told to ignore its next mouse
        /// click; the cast requires that control to be an UltraToolbarsDockArea.
        /// </summary>
        protected override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
        {
            ((UltraToolbarsDockArea)this.Control).IgnoreNextMouseClick = true;
            return base.OnMouseDown(e, adjustableArea, ref captureMouseForElement);
        }

        protected override void OnMouseEnter()
        {
            UltraToolbarsManager manager = this.ToolbarsManager;
            if (manager != null)
            {
                // The gallery becomes the active tool only inside a ribbon group that the ribbon
                // allows to hot track. The element is invalidated either way, so its appearance is
                // repainted.
                RibbonGroup group = (RibbonGroup)this.GetContext(typeof(RibbonGroup));
                if (group != null && manager.Ribbon.CanHotTrack(group))
                    this.GalleryTool.IsActiveTool = true;
            }

            this.Invalidate();
            base.OnMouseEnter();
        }

        protected override void OnMouseLeave()
        {
            // An open gallery keeps its active state when the mouse leaves.
            if (this.GalleryTool.IsActiveTool && !this.GalleryTool.IsOpen)
                this.GalleryTool.IsActiveTool = false;

            this.Invalidate();
            base.OnMouseLeave();
        }

        public override Rectangle RectInsideBorders
        {
            get
            {
                ToolbarStyle style = this.ToolbarsManager.StyleResolved;
                switch (style)
                {
                    default: // future proofing for unknown styles
                        return base.RectInsideBorders;

                    // Insets 1 pixel on the left, top and bottom and 2 pixels on the right. A Rect
                    // of 0, 0, 100, 60 gives 1, 1, 97, 58.
                    case ToolbarStyle.Office2007:
                        {
                            Rectangle rect = this.Rect;
                            return new Rectangle(rect.X + 1, this.Rect.Y + 1, this.Rect.Width - 3, this.Rect.Height - 2);
                        }
                }
            }
        }

        public override Region Region
        {
            get
            {
                ToolbarStyle style = this.ToolbarsManager.StyleResolved;
                switch (style)
                {
                    default: // future proofing for unknown styles
                        return base.Region;

                    // Rounded on the same two corners that DrawBorders rounds.
                    case ToolbarStyle.Office2007:
                        return DrawUtility.CreateBorderRegion(this.Rect, this.BorderStyle, Corners.TopRight | Corners.BottomRight);
                }
            }
        }

        protected override void PositionChildElements()
        {
            // Old children are set aside and reused by type; any that are not re-added are
            // dropped.
            UIElementsCollection existingChildren = this.ChildElements;
            this.childElementsCollection = null;

            bool isOffice2007 = this.ToolbarsManager.StyleResolved == ToolbarStyle.Office2007;

            // Under Office2007 the buttons are laid over the full Rect, including the border;
            // other styles use the area inside the borders.
            Rectangle rectangleToWorkWith = isOffice2007 ?
                this.Rect :
                this.RectInsideBorders;

            // Each scroll button gets a third of the height and the drop-down button gets the
            // rest. With a height of 61, that gives 20, 20 and 21.
            int buttonHeights = rectangleToWorkWith.Height / 3;

            #region Scroll Up

            GalleryPreviewScrollUpButtonUIElement scrollUpElement =
                (GalleryPreviewScrollUpButtonUIElement)UIElement.ExtractExistingElement(existingChildren,
                    typeof(GalleryPreviewScrollUpButtonUIElement), true);

            if (scrollUpElement == null)
                scrollUpElement = new GalleryPreviewScrollUpButtonUIElement(this);

            Rectangle scrollUpRect = new Rectangle(
                rectangleToWorkWith.Right - BUTTONAREAWIDTH, rectangleToWorkWith.Top,
                BUTTONAREAWIDTH, buttonHeights);

            scrollUpElement.Rect = scrollUpRect;

            this.ChildElements.Add(scrollUpElement);

            #endregion //Scroll Up

            #region Scroll Down

            GalleryPreviewScrollDownButtonUIElement scrollDownElement =
                (GalleryPreviewScrollDownButtonUIElement)UIElement.ExtractExistingElement(existingChildren,
                    typeof(GalleryPreviewScrollDownButtonUIElement), true);

            if (scrollDownElement == null)
                scrollDownElement = new GalleryPreviewScrollDownButtonUIElement(this);

            Rectangle scrollDownRect = new Rectangle(
                scrollUpRect.Left, scrollUpRect.Bottom,
                BUTTONAREAWIDTH, buttonHeights);

            scrollDownElement.Rect = scrollDownRect;

            this.ChildElements.Add(scrollDownElement);

            #endregion //Scroll Down

            #region Drop Down

            GalleryPreviewDropDownButtonUIElement dropDownElement =
                (GalleryPreviewDropDownButtonUIElement)UIElement.ExtractExistingElement(existingChildren,
                    typeof(GalleryPreviewDropDownButtonUIElement), true);

            if (dropDownElement == null)
                dropDownElement = new GalleryPreviewDropDownButtonUIElement(this);

            Rectangle dropDownRect = new Rectangle(
                scrollDownRect.Left, scrollDownRect.Bottom,
                BUTTONAREAWIDTH, rectangleToWorkWith.Bottom - scrollDownRect.Bottom);

            dropDownElement.Rect = dropDownRect;

            this.ChildElements.Add(dropDownElement);

            #endregion //Drop Down

            #region Item Area

            GalleryPreviewItemAreaUIElement itemAreaElement =
                (GalleryPreviewItemAreaUIElement)UIElement.ExtractExistingElement(existingChildren,
                    typeof(GalleryPreviewItemAreaUIElement), true);

            if (itemAreaElement == null)
                itemAreaElement = new GalleryPreviewItemAreaUIElement(this, this.GalleryTool);

            // The item area always uses the inside-border rectangle, stretching from its left edge
            // to the drop-down button's left edge.
            Rectangle rectInsideBorders = this.RectInsideBorders;

            Rectangle itemAreaRect = new Rectangle(
                rectInsideBorders.X, rectInsideBorders.Y,
                dropDownRect.Left - rectInsideBorders.Left, rectInsideBorders.Height);

            itemAreaElement.Rect = itemAreaRect;

            this.ChildElements.Add(itemAreaElement);

            #endregion //Item Area
        }

        #endregion Overridden Methods

        #region Internal Methods

        /// <summary>
        /// On re-initialization, the handler is first removed from the previous gallery's
        /// PreviewInfo, so it is never attached twice or to two galleries. PrimaryContext is what
        /// GalleryTool returns.
        /// </summary>
        internal void InitializeElement(PopupGalleryTool gallery)
        {
            if (this.gallery != null)
                this.gallery.PreviewInfo.SubObjectPropChanged -= new Shared.SubObjectPropChangeEventHandler(this.PreviewInfo_SubObjectPropChanged);

            this.PrimaryContext = gallery;

            this.gallery = gallery;
            this.gallery.PreviewInfo.SubObjectPropChanged += new Shared.SubObjectPropChangeEventHandler(this.PreviewInfo_SubObjectPropChanged);
        }

        /// <summary>
        /// Forces a synchronous repaint of the control. During the repaint IgnoreMouseEvents is
        /// true, and the preview items read it through their own IgnoreMouseEvents.
        /// </summary>
        internal void Update()
        {
            this.ignoreMouseEvents = true;
            this.Control.Update();
            this.ignoreMouseEvents = false;
        }

        #endregion Internal Methods

        #region Static Methods

        internal static int GetTotalBorderWidth(ToolbarStyle style)
        {
            switch (style)
            {
                case ToolbarStyle.Office2007:
                    return 1;
                default:
                    return 2;
            }
        }

        #endregion Static Methods

        #region Exposed Internals

        internal PopupGalleryTool GalleryTool { get { return this.PrimaryContext; } }

        internal bool IgnoreMouseEvents { get { return this.ignoreMouseEvents; } }

        /// <summary>
        /// Shared by all GalleryPreviewItemUIElement descendants through their LastMousePosition.
        /// </summary>
        internal Point LastMousePosition
        {
            get { return this.lastMousePosition; }
            set { this.lastMousePosition = value; }
        }

        internal UltraToolbarsManager ToolbarsManager { get { return this.GalleryTool.ToolbarsManager; } }

        #endregion Exposed Internals

        #region Event Handlers

        /// <summary>
        /// Any PreviewInfo change, such as CurrentRow or AvailableHeight, triggers a new child
        /// layout.
        /// </summary>
        private void PreviewInfo_SubObjectPropChanged(Shared.PropChangeInfo propChange)
        {
            this.DirtyChildElements();
        } 

        #endregion // Event Handlers

        #region IPopupElement Interface Implementation

        /// <summary>
        /// Forwards to the gallery's DropDown with the same delay flag.
        /// </summary>
        void IPopupElement.ShowDropdown(bool delay)
        {
            this.GalleryTool.DropDown(delay);
        }

        #endregion //IPopupElement Interface Implementation
    }
}
