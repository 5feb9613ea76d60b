using System.Drawing.Imaging;
using System.Windows.Forms;
using System.Drawing;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// UIElement for displaying an QatCustomizeTool.
    /// </summary>
    public partial class QatQuickCustomizeToolUIElement : SpecialPopupToolUIElement
    {
        #region Constructor

        /// <summary>
        /// Initializes a new <see cref="QatQuickCustomizeToolUIElement"/> instance.
        /// </summary>
        /// <param name="parent"></param>
        /// <param name="tool"></param>
        internal QatQuickCustomizeToolUIElement(UIElement parent, QuickCustomizeToolBase tool)
            : base(parent, tool)
        {
            // PrimaryContext is what the QuickCustomizeTool property reads; without it that
            // property is null and right-click popups stop working.
            this.PrimaryContext = tool;
        }

        #endregion //Constructor

        #region Methods

        #region DrawImage

        /// <summary>
        /// Draws the tool
        /// </summary>
        /// <param name="drawParams">Drawing information</param>
        protected override void DrawImage(ref UIElementDrawParams drawParams)
        {
            // Apply special image remapping for scenic 2007
            UltraToolbarsManager tbm = this.ToolbarsManager;
            if (tbm != null)
            {
                // The cast has no null check, so this element must only be created for
                // QuickCustomizeToolBase tools.
                QuickCustomizeToolBase tool = this.Tool as QuickCustomizeToolBase;

                Image image;

                // The bumped glyph tells the user that some tools are hidden in the drop-down.
                if (tool.Toolbar.ToolsHaveBeenBumped)
                    image = tbm.GetCustomizeBumped2007Bitmap(tool.Toolbar);
                else
                    image = tbm.GetCustomize2007Bitmap(tool.Toolbar);

                if (image != null)
                {
                    using (ImageAttributes attr = new ImageAttributes())
                    {
						// Black pixels in the glyph turn into the light glyph colour and white
						// pixels into the resolved ForeColor, so the bitmap colour follows the
						// theme.
						ColorMap[] mapTable = new ColorMap[2];
						
						mapTable[0] = new ColorMap();
						mapTable[0].OldColor = System.Drawing.Color.Black;
						mapTable[0].NewColor = Office2007ColorTable.Colors.RibbonQATGlyphLight;

						mapTable[1] = new ColorMap();
						mapTable[1].OldColor = System.Drawing.Color.White;
						mapTable[1].NewColor = drawParams.AppearanceData.ForeColor;

                        attr.SetRemapTable(mapTable);

                        Rectangle cameraTool = this.Rect;
                        Size imageSize = image.Size;

                        // Centres the glyph in the element; for example a 21 wide element and 11
                        // wide glyph gives an X offset of 5, with integer division rounding down.
                        Rectangle imageRect = new Rectangle(
                            cameraTool.X + (cameraTool.Width - imageSize.Width) / 2,
                            cameraTool.Y + (cameraTool.Height - imageSize.Height) / 2,
                            imageSize.Width,
                            imageSize.Height);

                        drawParams.DrawImage(image, imageRect, true, attr);
                        return;
                    }
                }
            }

            // The base only runs when no custom glyph was drawn above.
            base.DrawImage(ref drawParams);
        }

        #endregion // DrawImage

        #region OnMouseEnter

        /// <summary>
        /// Called when mouse enters the borders of this element.
        /// </summary>
        protected override void OnMouseEnter()
        {
            base.OnMouseEnter();
        }

        #endregion // OnMouseEnter

        #region OnMouseLeave

        /// <summary>
        /// When implemented by a derived class, coordinates whatever action is appropriate to indicate that the UIElement has 
        /// lost focus or mouse interaction.
        /// </summary>
        protected override void OnMouseLeave()
        {
            base.OnMouseLeave();

			// A transition only runs when the tool sits on a QuickAccessToolbar whose ribbon has
			// transitions turned on.
			QatQuickCustomizeTool qatCustTool = this.Tool as QatQuickCustomizeTool;
			QuickAccessToolbar qat = qatCustTool != null ? qatCustTool.OwningToolbarInternal as QuickAccessToolbar : null;

			if (qat != null && qat.Ribbon != null && qat.Ribbon.AreTransitionsEnabled)
                this.InitiateTransition(UltraToolbarsManager.DefaultTransitionSettings, UIElementTransitionType.Default);
        }

        #endregion // OnMouseLeave

        #region OnMouseUp

        /// <summary>
        /// Called when a mouse up occurs within the ui element.
        /// </summary>
        /// <param name="e"></param>
        /// <returns>True if no further processing should be done.</returns>
        protected override bool OnMouseUp(MouseEventArgs e)
        {
            // Right-click opens the popup at the cursor only when no tools have been bumped.
            if (e.Button == MouseButtons.Right && this.QuickCustomizeTool != null &&
                this.QuickCustomizeTool.Toolbar != null && this.QuickCustomizeTool.Toolbar.ToolsHaveBeenBumped == false)
            {
                Control control = this.Control;
                // PointToScreen needs a window handle, so without one the click goes to the base.
                if (null != control && control.IsHandleCreated)
                {
                    Point p = control.PointToScreen(new Point(e.X, e.Y));
                    this.QuickCustomizeTool.ShowPopup(p);
                    // Returns true since the popup was shown, so no further mouse-up
                    // processing happens.
                    return true;
                }
            }
            return base.OnMouseUp(e);
        }

        #endregion // OnMouseUp

        #endregion // Methods

        #region QuickCustomizeTool

        private QuickCustomizeToolBase QuickCustomizeTool
        {
            get
            {
                return this.PrimaryContext;
            }
        }

        #endregion // QuickCustomizeTool
    }
}
