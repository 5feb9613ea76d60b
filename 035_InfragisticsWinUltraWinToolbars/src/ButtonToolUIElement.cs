using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinToolbars
{
	#region BaseMe

	#region ButtonToolUIElement

    /// <summary>
	/// The ButtonToolUIElement used for tools.
	/// </summary>
    /// <remarks>
	/// <p class="body">This is the internal UIElement class for a ButtonTool.  <b>Note:</b> It is subclassed from ImageAndTextButtonUIElement which
	/// is a subclass of ButtonUIElement and shares its logic and functionality.</p>
	/// </remarks>
    public partial class ButtonToolUIElement : ImageAndTextButtonUIElement
	{
		#region Private Variables

		bool                    mouseDownSinceLastClick;

        private TextUIElement textElementLine1 = null;
        private TextUIElement textElementLine2 = null;
		
        // The time the last click was processed, used to skip synthesized
        // clicks that follow too quickly.
        private DateTime        lastClickProcessedTime = DateTime.MinValue;

		#endregion Private Variables

		#region Constructor

        /// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="parent">The parent <b>UIElement</b>.</param>
		/// <param name="tool">The associated tool object.</param>
		/// <param name="buttonType">The <b>UIElementButtonType</b>.</param>
		internal ButtonToolUIElement( UIElement parent, ToolBase tool, UIElementButtonType buttonType )
			: base( parent, buttonType )
		{			     
			this.PrimaryContext = tool;
		}

		#endregion Constructor

		#region Base Class Overrides

        #region BorderSides

        /// <summary>
        /// Specifies the border or borders to be drawn for the element.
        /// </summary>
        /// <remarks>
        /// Only left, top, right, bottom or all border sides can be specified. The current implementation
        /// cannot handle partial borders displayed on opposite sides of the elements, like left and right.
        /// </remarks>
        public override Border3DSide BorderSides
        {
            get
            {
                if (this.Tool is SystemMenuTool)
                    return default(Border3DSide);

				if (this.ToolbarsManager != null && this.Tool != null)
				{
					PopupToolBase popupTool = this.Tool.PopupTool;
					if (popupTool != null && popupTool.DisplayDropDownArrow &&
						(popupTool.IsOpen || !popupTool.DisplayDropDownArrowSegmented))
                    {
                        // an Office2007-style ribbon button takes the sides of its parent
                        if (this.ButtonStyle == UIElementButtonStyle.Office2007RibbonButton)
                            return this.Parent.BorderSides & (Border3DSide.Left	| Border3DSide.Top | Border3DSide.Right | Border3DSide.Bottom);
                        
                        else if ( this.ToolbarsManager.IsNonOffice2000Style )
                        {
                            Border3DSide bordersResult;
                            // Non-Office2000 styles drop the right side so the open dropdown
                            // button joins its arrow segment without a border between them.
                            bordersResult	= this.Parent.BorderSides & ( Border3DSide.Left	| Border3DSide.Top | Border3DSide.Bottom );
                            return bordersResult;
                        }

                        return this.Parent.BorderSides;
                    }
				}

                return base.BorderSides;
            }
        }
		#endregion //BorderSides

        #region BorderStyle
        /// <summary>
		/// Returns the border style for this button
		/// </summary>
        public override UIElementBorderStyle BorderStyle
        {
			get
			{
				if (this.Tool != null)
				{
					if (this.ToolbarsManager == null)
						return UIElementBorderStyle.Default;

					if (this.Tool is SystemMenuTool)	
						return UIElementBorderStyle.None;
					else if (this.Tool is SystemActionTool && this.Tool.OwnerIsToolbarInternal)
						return UIElementBorderStyle.Raised;

					PopupToolBase popupTool = this.Tool.PopupTool;
					if (popupTool != null && popupTool.IsOpen)
					{
						if (this.Tool.ToolbarsManager.IsNonOffice2000Style)
							return this.Parent.BorderStyle;
						else
						    return UIElementBorderStyle.InsetSoft;
					}
				}

				return base.BorderStyle;
			}
		}
        #endregion //BorderStyle

        #region ButtonClick
        /// <summary>
        /// Called when the associated button is pressed.
        /// </summary>
        /// <returns>True if click was successful</returns>
        protected override bool ButtonClick()
        {
            // instead of calling the base just do the
            // click processing without mouse event args
            this.DoClickProcessing(null);
			
			return true;
        }
        #endregion //ButtonClick

        #region ButtonState

		/// <summary>
		/// Gets/sets the button state.
		/// </summary>
		/// <remarks>
        /// <p class="body">When the ButtonState is queried the active appearance is added while
        /// the tool's popup is open or the tool is drawn as active, and removed otherwise.</p>
		/// </remarks>
        public override UIElementButtonState ButtonState
        {
			get
			{
				// strip out the state flags of the system menu tool
				if ( this.Tool is SystemMenuTool )
					return base.ButtonState & ~( UIElementButtonState.Checked | UIElementButtonState.ActiveAppearance | UIElementButtonState.Pressed );

                if ( this.ButtonStyle == UIElementButtonStyle.OfficeXPToolbarButton )
                    return base.ButtonState;

				PopupToolBase popupTool = this.Tool.PopupTool;

				if ( popupTool != null &&
					( popupTool.IsOpen || popupTool.DrawAsActive ) )
					return base.ButtonState | UIElementButtonState.ActiveAppearance;

	            // while a tool is being edited, don't pay attention to the
	            // tool being active
	            if ( this.ToolbarsManager != null && this.ToolbarsManager.ToolBeingEdited != null )
	                return base.ButtonState & ~UIElementButtonState.ActiveAppearance;

	            if ( this.Tool.DrawAsActive )
				{
                    // a checked ribbon button keeps its own state
                    if (this.Tool.ButtonStyle != UIElementButtonStyle.Office2007RibbonButton || 
                        (base.ButtonState & UIElementButtonState.Checked) != UIElementButtonState.Checked)
                        return base.ButtonState | UIElementButtonState.ActiveAppearance;
				}
				else if ( this.IsMouseOver && !this.Tool.EnabledResolved )
                    return base.ButtonState & ~UIElementButtonState.ActiveAppearance;

				if ( !this.Tool.DrawAsActive )
                    return base.ButtonState & ~UIElementButtonState.ActiveAppearance;

                return base.ButtonState;
            }
		    set
		    {
		        base.ButtonState = value;
		    }
        }
        #endregion //ButtonState

		#region ButtonStyle

		/// <summary>
		/// Returns the UIElementButtonStyle for this element
		/// </summary>
		public override Infragistics.Win.UIElementButtonStyle ButtonStyle
		{
			get
			{
				return this.Tool.ButtonStyle;
			}
		}
		#endregion // ButtonStyle

        #region ClipSelf

        /// <summary>
        /// Returns a boolean value indicating if client area of the element should be saved and clipped when drawing the element.
        /// </summary>
        /// <remarks>
        /// <p>If true is returned by this method the code for the base class will save the Graphic's client area before drawing the element and will restore the client area before returning.</p>
        /// </remarks>
        protected override bool ClipSelf
        {
            get
            {
                // Clipping is turned on whenever any corner is rounded so the background does not
                // bleed past the curve.
                Corners roundedCorners = this.CalculateRoundCorners();
 
                // if any corners are rounded we need to set the clip region
                //
                if (roundedCorners != Corners.None)
                    return true;

                return base.ClipSelf;
            }
        }
		#endregion //ClipSelf

        #region DrawBackColor
        /// <summary>
        /// Overridden. Draws the element's overall background.
        /// </summary>
        /// <param name="drawParams">A structure providing access to various parameters, accessors and methods useful for drawing.</param>
        protected override void DrawBackColor(ref UIElementDrawParams drawParams)
        {
            ToolBase tool = this.Tool;
            PopupToolBase popupTool = tool as PopupToolBase;

            if (tool is SystemMenuTool)
                return;
               
            bool performDrawBackColor = true;
            
            Rectangle rect = this.Rect;

            if ( popupTool != null )
            {
                if (tool.ButtonStyle != UIElementButtonStyle.Office2007RibbonButton)
                {
                    if (!tool.IsPressed && !this.IsMouseDownAndOver)
                        return;
                    
                    if (popupTool.IsOpen)
                        return;
                }
                else
                {
                    // For a large ribbon popup that is checked or pressed, the back color fills
                    // the whole parent popup element rect, not just this button, and the base fill
                    // is skipped.
                    PopupToolUIElement popupToolElement = this.parentElement as PopupToolUIElement;
                    if (popupTool != null && 
                        popupToolElement != null && 
                        tool.IsLargeRibbonTool)
                    {
                        bool isMouseDown   = this.IsMouseDown;
                        bool isChecked     = popupTool.DropDownArrowStyle == DropDownArrowStyle.SegmentedStateButton && popupTool.Checked;
                        UIElementButtonState state = this.ButtonState;

                        // only draw if in a state where we need to
                        //
                        if (isChecked || isMouseDown)
                        {
                            // for LargeRibbonTools we want to draw behind the entire parent element
                            // use the parent rect
                            rect = popupToolElement.Rect;

                            // fill the entire rect with the back color no matter what since its behind the
                            // ribbon button itself
                            drawParams.DrawBackColor(ref drawParams.AppearanceData, rect, drawParams.InvalidRect, this.Enabled);

                            // indicate the we don't need to draw it again below
                            performDrawBackColor = false;
                        }
                    }
                }
            }

            // Normally perform the background color drawing
            //
            if (performDrawBackColor)
                base.DrawBackColor(ref drawParams);

            // The glow is drawn only over a fully opaque back color; a translucent background,
            // disabled tool or button inside a group gets no glow.
            if (drawParams.AppearanceData.BackColor.A == 255 &&
                tool.ButtonStyle == UIElementButtonStyle.Office2007RibbonButton && tool.EnabledResolved && 
                !this.IsInButtonGroup)
            {
                Color glowColor = Color.Empty;

                // Pressed-and-over wins over every other state; checked buttons pick a different
                // glow for hover and for rest.
                if (base.IsMouseDownAndOver)
                    glowColor = Office2007ColorTable.Colors.ButtonPressedGlow;
                else if (!this.IsPressed)
                {
                    if (tool.DrawAsActive || this.IsMouseOver || this.IsMouseDown)
                        glowColor = Office2007ColorTable.Colors.ButtonHighlightGlow;
                }
                else // if (this.IsPressed)
                {
                    if (this.IsMouseOver)
                        glowColor = Office2007ColorTable.Colors.ButtonHighlightCheckedGlow;
                    else
                        glowColor = Office2007ColorTable.Colors.ButtonCheckedGlow;
                }

                // Leaving with no glow when none of the states above applies; an empty color would
                // otherwise be passed to the gradient.
                if (glowColor.IsEmpty)
                    return;
                
                // Uses rect, which may have been widened to the parent element above, so the glow
                // covers the same area as the fill.
                DrawUtility.DrawGlowGradient(rect, 
                    GlowOrientation.Bottom, 
                    drawParams.Graphics,
                    glowColor, ToolBase.OuterGlowColor, 50, 0, 100);
            }

        }
        #endregion //DrawBackColor

        #region DrawBorders
        /// <summary>
        /// Draws the borders of the ButtonToolUIElement
        /// </summary>
        /// <param name="drawParams">Structure containing drawing information.</param>
        protected override void DrawBorders( ref UIElementDrawParams drawParams )
        {
            if ( this.Tool is SystemMenuTool )
				return;

            PopupToolBase popupTool = this.Tool.PopupTool;

            // OF2007 style buttons themselves can have rounded corners
            if (this.ButtonStyle == UIElementButtonStyle.Office2007RibbonButton)
            {
                if (this.ShouldDrawRoundedBorders)
                {
                    UIElementButtonState state = this.ButtonState;
                    Corners roundedCorners = this.CalculateRoundCorners();

                    // Office 2007 ribbon buttons have special requirements due to changes in appearance based on state and position
                    DrawUtility.DrawOffice2007RibbonButtonBorders(ref drawParams, state, this.Tool.EnabledResolved, roundedCorners);

                    // HACK to draw the rounded buttons in the  Main menu's footer toolbar.
                    // If an element has state, it is drawn after the footer toolbar has finished drawing, which
                    // covers part of the button border. To get around this, we draw the border again, which gives
                    // the effect we want, although it is not the best way to do this. The best fix would be to 
                    // add another UIElement level between the footer toolbar and its buttons.
                    //
                    if (state == UIElementButtonState.None && this.Tool.Owner is ApplicationMenuFooterToolbar)
                    {
                        DrawUtility.DrawOffice2007RibbonButtonBorders(ref drawParams, roundedCorners, Office2007ColorTable.Colors.ButtonBorderColor, Office2007ColorTable.Colors.ButtonBorderColor, Color.Transparent);
                    }
                }

                // we may want to draw separators if the tool is in a group
                if (this.ShouldDrawGroupButtonSeparators)
                {
                    RibbonButtonGroupUIElement buttonGroup = this.GetRibbonButtonGroupUIElement();

                    if (buttonGroup != null)
                    {
                        // A separator is drawn only on an edge that coincides with the group's
                        // outer edge; inner edges between buttons are not drawn here.
                        bool drawEdgeSeparator = (this.Rect.Left != buttonGroup.Rect.Left);
                        bool drawRightSeparator = (this.Rect.Right != buttonGroup.Rect.Right);
                        Rectangle rect = this.RectInsideBorders;

                        Graphics g = drawParams.Graphics;

                        // right edge
                        if (!drawRightSeparator)
                        {
                            Pen penRight = drawParams.GetPen(DrawCache.PenType.Solid, Office2007ColorTable.Colors.ButtonGroupSeparatorDark);

                            Point topRight = new Point(rect.Right - 1, rect.Top + 1);
                            Point botRight = new Point(rect.Right - 1, rect.Bottom - 2);
                            g.DrawLine(penRight, topRight, botRight);
                        }

                        // left edge
                        bool onlyButtons = buttonGroup.HasOnlyButtons;

                        // When the group holds only buttons, the left separator is moved in by one
                        // pixel.
                        int leftInset = onlyButtons ? 1 : 0;

                        if (!drawEdgeSeparator)
                        {                            
                            Pen penLeft = drawParams.GetPen(DrawCache.PenType.Solid, Office2007ColorTable.Colors.ButtonGroupSeparatorLight);
                            
                            Point topLeft = new Point(rect.Left + leftInset, rect.Top + 1);
                            Point botLeft = new Point(rect.Left + leftInset, rect.Bottom - 2);

                            g.DrawLine(penLeft, topLeft, botLeft);
                        }
                    }
                }

                // Ribbon-style buttons never fall through to the base border drawing.
                return;
            }

	        
			// if its a popup tool and its open and it is in a
			// non office2000 style toolbar then only draw the default borders
            //
			if (popupTool != null && popupTool.IsOpen && 
				this.ToolbarsManager != null && this.ToolbarsManager.IsNonOffice2000Style )
			{
				drawParams.DrawBorders( );
				return;
			}
            
            base.DrawBorders( ref drawParams );
		}
        #endregion //DrawBorders

        #region DrawImageBackground
        /// <summary>
        /// Draws the background of the image.
        /// </summary>
        /// <param name="drawParams">A structure providing access to various parameters, accessors and methods useful for drawing.</param>
        protected override void DrawImageBackground(ref UIElementDrawParams drawParams)
        {
            if ( this.Tool is SystemMenuTool || 
                this.Tool is SystemActionTool )
                return;

			// Do not display the image background if this element
			// belongs to a popup tool. 
			if ( this.Tool != null && this.Tool.PopupTool != null )
				return;

            base.DrawImageBackground(ref drawParams);
        }
        #endregion //DrawImageBackground

        #region DrawForeground

        /// <summary>
        /// Draws the element's foreground and, while customizing, the
        /// tool selection rect and insertion bar.
        /// </summary>
        /// <param name="drawParams">A structure providing access to various parameters, accessors and methods useful for drawing.</param>
        protected override void DrawForeground(ref UIElementDrawParams drawParams)
        {
            if ( this.Tool is SystemMenuTool )
				return;
			
			base.DrawForeground(ref drawParams);

			if ( this.Tool != null && this.Tool.PopupTool != null )
				return;

            if (this.ToolbarsManager == null)
				return;

            if (this.ToolbarsManager.CustomizingTool(this.Tool))
                this.ToolbarsManager.DrawToolSelectionRect(this, ref drawParams, this.Tool);
                        
			if ( this.Tool != null )
				this.Tool.DrawToolInsertionBar( this, ref drawParams );
        }
        #endregion //DrawForeground

        #region DrawTheme
        /// <summary>
        /// Overridden; paints the element using the current visual style, if visual styles are turned on and are supported by the element.
        /// </summary>
        /// <param name="drawParams">A structure providing access to various parameters, accessors and methods useful for drawing.</param>
        /// <returns>If true it indicates that a visual style was painted and that no other drawing needs to take place.</returns>
        protected override bool DrawTheme(ref UIElementDrawParams drawParams)
        {
            // Visual styles are never used, so all drawing goes through the overrides above.
            return false;
        }
        #endregion //DrawTheme

        #region InitAppearance

        /// <summary>
        /// Initializes the appearance for this element 
        /// </summary>
        /// <param name="appearance">AppearanceData structure to be passed in by reference</param>
        /// <param name="requestedProps">Property flags specifying which properties the current control is querying for</param>
        protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            if (this.ToolbarsManager == null)
                return;

            // When the toolbars are resolved to use Office2000 style, draw a hatched background
            // for buttons that are down while the mouse is not over them.
            if (this.ToolbarsManager.StyleResolved == ToolbarStyle.Office2000 &&
                this.Tool is SystemMenuTool == false &&
                this.IsStateButtonDown &&
                this.IsMouseOver == false)
            {
                appearance.BackHatchStyle = BackHatchStyle.Percent50;
                appearance.BackColor2 = Color.White;
                appearance.BackGradientStyle = GradientStyle.None;
                requestedProps &= ~(AppearancePropFlags.BackHatchStyle | AppearancePropFlags.BackColor2 | AppearancePropFlags.BackGradientStyle);
            }


            object resolveInfo = null;
            if (this.ButtonStyle == UIElementButtonStyle.Office2007RibbonButton)
            {
                PopupToolBase popupTool = this.Tool != null ? this.Tool.PopupTool : null;
                PopupToolUIElement popupToolElement = this.parentElement as PopupToolUIElement;
                
                if (popupTool != null && popupToolElement != null)
                {
                    // Logic:
                    // When the popup is open, always behave as active. Whenever its not open, 
                    // behave based on the popup tool's Checked flag 
                    //
                    bool isOpen = popupTool.IsOpen || popupTool.IsOpening;
                    // An open or opening popup always counts as active, and the mouse-over flag is
                    // forced false while it is open.
                    bool performActive  =  popupTool.DrawAsActive ? true : isOpen;
                    bool isMouseOver    = !isOpen && this.IsMouseOver;
                    bool isMouseDown    = this.IsMouseDown;
                    bool isChecked     = popupTool.DropDownArrowStyle == DropDownArrowStyle.SegmentedStateButton && popupTool.Checked;
                    // The segment highlight only applies to segmented popups that are active,
                    // hovered or open, and not when this button itself is hovered.
                    bool performMouseOverSegment = popupTool.IsSegmentedDropDownArrowStyle && performActive && (popupToolElement.IsMouseOver || isOpen) && !isMouseOver;

                    UIElementButtonState state = this.ButtonState;
                    // if toggled (checked) then only show as active while the mouse is over it
                    // 
                    if (isChecked)
                    {
                        if (!isMouseOver)
                            state &= ~UIElementButtonState.ActiveAppearance;

                        resolveInfo = new ToolBase.ResolveAppearanceRibbonButtonInfo(this.ButtonType, state);
                    }
                    else if (isMouseDown)
                    {
                        resolveInfo = new ToolBase.ResolveAppearanceRibbonButtonInfo(this.ButtonType, state);
                    }
                    else if (performMouseOverSegment)
                    {
                        // the segmented button's split is rendered as a single "mouseover" (not active as with the button itself)
                        //
                        if ((requestedProps & AppearancePropFlags.BackColor) == AppearancePropFlags.BackColor &&
                            !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColor))
                        {
                            appearance.BackColor = Office2007ColorTable.Colors.ButtonHighlightBorderInner;

                            // remove the back color flag
                            requestedProps &= ~AppearancePropFlags.BackColor;
                        }

                        if ((requestedProps & AppearancePropFlags.BackGradientStyle) == AppearancePropFlags.BackGradientStyle &&
                            !appearance.HasPropertyBeenSet(AppearancePropFlags.BackGradientStyle))
                        {
                            appearance.BackGradientStyle = GradientStyle.None;

                            // remove the gradient style flag
                            requestedProps &= ~AppearancePropFlags.BackGradientStyle;
                        }

                        if ((requestedProps & AppearancePropFlags.BackHatchStyle) == AppearancePropFlags.BackHatchStyle &&
                            !appearance.HasPropertyBeenSet(AppearancePropFlags.BackHatchStyle))
                        {
                            appearance.BackHatchStyle = BackHatchStyle.None;

                            // remove the hatch style flag
                            requestedProps &= ~AppearancePropFlags.BackHatchStyle;
                        }
                    }
                    else if ((requestedProps & AppearancePropFlags.BackColorAlpha) == AppearancePropFlags.BackColorAlpha &&
                             !appearance.HasPropertyBeenSet(AppearancePropFlags.BackColorAlpha))
                    {
                        appearance.BackColorAlpha = Alpha.Transparent;

                        // remove the alpha flag
                        requestedProps &= ~AppearancePropFlags.BackColorAlpha;
                    }
                }
            }

            // Every path without a ribbon-specific resolve info falls back here, with the active
            // flag forced off unless the tool is drawn active.
            if (null == resolveInfo)
            {
                UIElementButtonState state = this.ButtonState;

                // force off the active appearance unless the tool is drawn as active
                if (!this.Tool.DrawAsActive)
                    state &= ~UIElementButtonState.ActiveAppearance;

                resolveInfo = new ToolBase.ResolveAppearanceRibbonButtonInfo(this.ButtonType, state);
            }
            
			// Make sure that we're drawing the active border around this button.
			//
			this.Tool.ResolveAppearance( false, ref appearance, ref requestedProps, this.Tool.DrawAsActive, this.Tool.IsPressed || this.IsMouseDownAndOver, resolveInfo );

			// Pressed non-ribbon buttons in XP-like styles reuse the mouse-down highlight when the
			// highlight colors match, otherwise the back color is darkened by 25, or 30 for Visual
			// Studio 2005.
			if ( this.Tool.DrawAsActive && 
                this.ToolbarsManager.IsNonOffice2000Style && this.Tool.ButtonStyle != UIElementButtonStyle.Office2007RibbonButton)
			{
				if ( this.IsMouseDownAndOver || 
					( this.IsMouseOver && 
					this.Tool.IsPressed && 
					this.Tool.PopupTool == null ) )
				{
					if (  appearance.BackColor == XPItemColor.HighlightMouseOver ||
						appearance.BackColor == XPItemColor.HighlightStateToolPressed )
						appearance.BackColor = XPItemColor.HighlightMouseDown;
					else
						// the VS2005 style is darkened slightly more
						if ( this.ToolbarsManager.StyleResolved != ToolbarStyle.VisualStudio2005 )
							appearance.BackColor = UltraToolbarsManager.DarkenColor ( appearance.BackColor, 25 );
						else
							appearance.BackColor = UltraToolbarsManager.DarkenColor ( appearance.BackColor, 30 );
											
				}
			}
		}
		#endregion InitAppearance

        #region IsShadowImageSupported
		/// <summary>
		/// Returns false if the hosting toolbar is a task pane otherwise is returns true;
		/// Used to determine if buttons should be allowed to use the drop status of shadowed images
		/// to help determine the appropriate text color to use during drawing.
		/// </summary>
		protected override bool IsShadowImageSupported
		{
			get 
			{
				if ( this.Tool != null && 
					this.Tool.OwnerIsToolbarInternal &&
					this.Tool.OwningToolbarInternal.OwningTaskPaneToolbar != null )
					return false;

				return true;
			}
		}
		#endregion //IsShadowImageSupported

        #region OnClick
        /// <summary>
        /// Called when a left mouse click has occured over the element.
        /// </summary>
        protected override void OnClick()
        {
            base.OnClick();
        }
        #endregion //OnClick

        #region OnDoubleClick
		/// <summary>
		/// Called when a double click occurs on the button element.
		/// </summary>
		/// <param name="adjustableArea">True if position is over adjustable area</param>
		protected override void OnDoubleClick(bool adjustableArea)
		{
            if (this.Tool != null && !this.Tool.EnabledResolved)
                return;

            base.OnDoubleClick(adjustableArea);
		}
        #endregion //OnDoubleClick

        #region OnAfterDraw

        /// <summary>
        /// Called after the element's orverall content area and it's children
        /// have been drawn
        /// </summary>
        /// <param name="drawParams">A structure providing access to various parameters, accessors and methods useful for drawing.</param>
        protected override void OnAfterDraw( ref UIElementDrawParams drawParams )
		{
			if ( this.Tool != null && this.Tool.PopupTool != null )
				return;

            if (this.ToolbarsManager == null)
				return;

            if (this.ToolbarsManager.CustomizingTool(this.Tool))
                this.ToolbarsManager.DrawToolSelectionRect(this, ref drawParams, this.Tool);
                        
			if ( this.Tool != null )
				this.Tool.DrawToolInsertionBar( this, ref drawParams );
		}
        #endregion //OnAfterDraw
	
        #region OnButtonStateChange
		/// <summary>
		/// Called when a button state change occurs.
		/// </summary>
        protected override void OnButtonStateChange()
        {
            base.OnButtonStateChange();

			// State button tools are skipped; other tools dirty the parent so sibling elements are
			// rebuilt, and popups ask for a deeper refresh.
			if (!(this.Tool.UnderlyingTool is StateButtonTool))
            {
                // If we're in the middle of drawing, don't dirty the parent
                // since that may lead to an endless loop.
                //
                if ( !this.IsDrawing )
	                this.Parent.DirtyChildElements( this.Tool.PopupTool != null );
            }
        }
        #endregion OnButtonStateChange

        #region OnMouseDown

        /// <summary>
        /// Called when the left mouse button is pressed when the mouse is over the UIElement.
        /// </summary>
        /// <param name="e">Mouse event args</param>
        /// <param name="adjustableArea">True if position is over adjustable area</param>
        /// <param name="captureMouseForElement">Returns an object capturing the mouse. This parameter can be set to null.</param>
        /// <returns>True if Mousedown was processed.</returns>
        protected override bool OnMouseDown(System.Windows.Forms.MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			this.mouseDownSinceLastClick	= true;
			
			if ( this.ToolbarsManager == null || this.ToolbarsManager.Customizing )
				return true;

            if (!this.Tool.EnabledResolved)
                return true;

            // Only set the active tool if it is not the same tool as this instance
            //
            if (this.ToolbarsManager.ActiveTool != this.Tool )
                this.ToolbarsManager.InternalSetActiveTool( this.Tool, true, true, true );

			// A popup tool without a segmented drop down arrow forwards the
			// mouse down to its parent popup tool element.
			PopupToolBase popupTool = this.Tool.PopupTool;
			// Popups whose arrow is not a separate segment hand the mouse down to the parent popup
			// element so the whole button opens the dropdown.
			if (popupTool != null && !popupTool.DisplayDropDownArrowSegmented && this.Parent is PopupToolUIElement )
			{
				PopupToolUIElement parentElement = this.Parent as PopupToolUIElement;
				return parentElement.ForwardOnMouseDown(e, adjustableArea, ref captureMouseForElement);
			}

			return base.OnMouseDown(e, adjustableArea, ref captureMouseForElement);
		}
        #endregion //OnMouseDown
        
        #region OnMouseEnter
        /// <summary>
        /// Called when the mouse enters the element
        /// </summary>
        protected override void OnMouseEnter()
        {
			if (this.ToolbarsManager == null || this.ToolbarsManager.Customizing)
                return;

            if (this.Tool != null && this.Tool.PopupTool != null)
            {
                base.OnMouseEnter();
                return;
            }

            // initializes the tooltip object
            this.Tool.DisplayToolTip();

            if ( this.Tool.EnabledResolved )
            {
				this.ToolbarsManager.InternalSetActiveTool( this.Tool, true, false );
                
				// The tool may be refused as active; the rest, including submenu closing and the
				// base hover handling, then does not run.
				if (this.ToolbarsManager.ActiveTool == null || !this.ToolbarsManager.ActiveTool.Equals(this.Tool) )
                    return;

				// Capture release is blocked while submenus close and is always restored in the
				// finally block.
				this.ToolbarsManager.AllowToolbarCaptureRelease = false;
				try
				{
					if ( this.Tool.OwnerIsToolbarInternal )
					{
						if ( this.Tool.OwningToolbarInternal.QuickCustomizeTool != null &&
							this.Tool.OwningToolbarInternal.QuickCustomizeTool.IsOpen )
						{
							// close quickcustomize menu
							this.Tool.OwningToolbarInternal.QuickCustomizeTool.MenuAgent.CloseDropDown( true );
						}
						else
						{
							this.Tool.OwningToolbarInternal.CloseOpenSubmenuTools(this.Tool, true);
						}
					}
				}
				finally
				{
					this.ToolbarsManager.AllowToolbarCaptureRelease = true;
				}


            }
            else
                return;

            base.OnMouseEnter();
        }
        #endregion //OnMouseEnter

		#region OnMouseHover
		/// <summary>
		/// Called when the mouse is hovering over the element.
		/// </summary>
		protected override void OnMouseHover() 
		{
			// Tooltips shouldn't be displayed when the mouse is down.
			if ( this.IsMouseDown )
				return;

			if ( this.ToolbarsManager == null )
				return;

			// Immediate display stays on until the mouse leaves a non-popup button.
			this.ToolbarsManager.ImmediateToolTipDisplayMode = true;

			if ( this.ToolbarsManager.ActiveTool == null )
				this.Tool.DisplayToolTip();
		}
		#endregion // OnMouseHover

        #region OnMouseLeave
        /// <summary>
        /// Called when the mouse leaves the element
        /// </summary>
        protected override void OnMouseLeave()
        {
			if ( this.ToolbarsManager == null )
                return;

			if ( this.ToolbarsManager.Customizing )
			{
				base.OnMouseLeave();
                return;
			}

            if (this.Tool != null && this.Tool.PopupTool != null)
            {
                base.OnMouseLeave();
                return;
            }

            this.Tool.HideToolTip();

			this.ToolbarsManager.ImmediateToolTipDisplayMode = false;

            // Disabled tools hide the tooltip but skip the base leave handling and deactivation.
            if ( !this.Tool.EnabledResolved )
                return;

			base.OnMouseLeave();

			if (this.Tool.EnabledResolved)
			{
				// only deactivate if the tool is the mgr's active tool or
				// the "native" tool since the button may be for a shadow tool
				//
				if ( this.ToolbarsManager.ActiveTool == this.Tool ||
					this.ToolbarsManager.ActiveTool == this.Tool.UnderlyingTool )
					this.Tool.DeactivateToolUnlessOwnerHasCapture();
			}
        }
        #endregion //OnMouseLeave

        #region OnMouseMove
        /// <summary>
        /// Called when the mouse moves over the element.
        /// </summary>
        /// <param name="e">Mousevent args</param>
        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
		{
            if ( this.ToolbarsManager == null )
                return;

            if (this.ToolbarsManager.Customizing )
                return;

			// Without an active tool just show the tooltip.
			if ( this.ToolbarsManager.ActiveTool == null )
			{
				this.Tool.DisplayToolTip();
				return;
			}

			// if it isn't the cur active tool then don't do anything
			// that may affect the active appearance
            if (!this.ToolbarsManager.ActiveTool.Equals(this.Tool))
                return;


			// update the tooltip
			this.Tool.DisplayToolTip();

			base.OnMouseMove(e);
		}
        #endregion //OnMouseMove

        #region OnMouseUp
        /// <summary>
        /// Called when the left mouse button is released when the mouse is over the UIElement.
        /// </summary>
        /// <param name="e">Mouse event args</param>
        protected override bool OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
			if (this.ToolbarsManager == null || this.ToolbarsManager.Customizing)
                return true;

            if (!this.Tool.EnabledResolved)
                return true;
			
			// A release outside the element is handed to the base without firing a click.
			if (this.Rect.Contains(new Point(e.X, e.Y)) == false)
			{
                return base.OnMouseUp(e);
			}

            return DoClickProcessing( e );
        }
        #endregion //OnMouseUp

        #region PositionChildElements
        /// <summary>
        /// Positions the child elements of this element.
        /// </summary>
        protected override void PositionChildElements()	
        {
            base.PositionChildElements();

            ToolBase tool = this.Tool;

            bool isLargeRibbonTool = tool != null ? tool.IsLargeRibbonTool : false;
            if (isLargeRibbonTool == false)
                return;

            PopupToolBase popupTool = tool as PopupToolBase;
            // Large popup tools with any drop-down arrow lay out their own caption, so the
            // two-line layout only applies to plain large buttons and popups without an arrow.
            if (popupTool != null &&
                popupTool.DropDownArrowStyleResolved != DropDownArrowStyle.None)
                return;

            ImageAndTextUIElement imageAndText = this.GetDescendant(typeof(ImageAndTextUIElement)) as ImageAndTextUIElement;
            if (imageAndText == null)
                return;

            ToolBase.LargeRibbonButtonTextInfoCache textInfo = tool.LargeRibbonButtonTextInfo;

            if (textInfo == null)
                return;

            // Text is cleared and placement turned off so the base element does not draw the
            // caption a second time over the two line elements added below.
            this.UseTextPlacement = false;

            this.Text = null;

            Size imageSize = tool.ImageSizeResolved;

            // the height needed by the image including padding and borders
            //
            int imageSizeHeight = imageSize.Height + 2 * ToolBase.DEFAULT_IMAGE_PADDING + 2 * ToolBase.DEFAULT_BORDER_WIDTH;

            int textTotalHeight = textInfo.TotalTextSize.Height + 2 * ToolBase.DEFAULT_TEXT_PADDING + 2 * ToolBase.DEFAULT_BORDER_WIDTH;
            Rectangle rect          = this.Rect;
            Rectangle imageRect     = rect;
            Rectangle textRect      = rect;

            // Evaluate the amount of space remaining after we apportion the 
            // desired space for the image and text
            //
            int diffHeight = rect.Height - (imageSizeHeight + textTotalHeight);

            // The text area gets everything below the image
            //
            textRect.Height = rect.Height - imageSizeHeight;
            
            // If there is any left over space give half of it to the image
            //
            if (diffHeight > 0)
            {
                // Integer division drops the odd pixel, so for diffHeight 7 the image gets 3 and
                // the text keeps 4 extra.
                textRect.Height -= diffHeight / 2;
            }
            
            // position the text area at the bottom of the button
            //
            textRect.Y = rect.Bottom - textRect.Height;
            
            // the image gets what is left over at the top
            //
            imageRect.Height -= textRect.Height;
            
            // position the child image element
            //
            imageAndText.Rect = imageRect;

			// The image rect is already set above, so a tool with no caption lines still gets its
			// image positioned.
			if ( textInfo.LineCount == 0 )
				return;

            Rectangle containerRect     = new Rectangle(Point.Empty, textInfo.TotalTextSize);
            Rectangle lineRect1         = new Rectangle(Point.Empty, textInfo.Line1Size);
            Rectangle lineRect2         = new Rectangle(Point.Empty, textInfo.Line2Size);

            // center the block of text lines in the text area
			DrawUtility.AdjustHAlign( HAlign.Center, ref containerRect, textRect );
			DrawUtility.AdjustVAlign( VAlign.Middle, ref containerRect, textRect );

			// position the 1st line
			DrawUtility.AdjustHAlign( HAlign.Center, ref lineRect1, containerRect );
			DrawUtility.AdjustVAlign( VAlign.Top, ref lineRect1, containerRect );

			// position the 2nd line
			DrawUtility.AdjustHAlign( HAlign.Center, ref lineRect2, containerRect );
			DrawUtility.AdjustVAlign( VAlign.Bottom, ref lineRect2, containerRect );

			// create and position the first text element
			this.TextElementLine1.Text  = textInfo.Line1;            
			this.TextElementLine1.Rect  = lineRect1;
			// The line elements are reused across layouts; they are added back each time because
			// the base layout rebuilds the child list.
			this.ChildElements.Add(this.TextElementLine1);
			

			// create and position the second text element
			if ( textInfo.LineCount == 2 )
			{
				this.TextElementLine2.Text  = textInfo.Line2;
				this.TextElementLine2.Rect  = lineRect2;
				this.ChildElements.Add(this.TextElementLine2);
			}

        }
        #endregion //PositionChildElements

        #region Region

        /// <summary>
        /// Returns the GDI region for the element. GDI regions are used to do hiTesting, paint clipping and for creating visual effects.
        /// </summary>
        public override Region Region
        {
            get
            {
                // Create the rounded border region if there are rounded corners.
                Corners roundedCorners = this.CalculateRoundCorners();
                // The region is rounded only when rounded corners apply, keeping hit testing and
                // clipping in line with the drawn border.
                if (roundedCorners != Corners.None)
                    return DrawUtility.CreateBorderRegion(this.Rect, UIElementBorderStyle.Rounded1, roundedCorners);

                return base.Region;
            }
        }
        #endregion //Region

        #region WantsMouseHoverNotification

        /// <summary>
        /// Overridden. Indicates whether mouse hover notifications are needed by the element.
        /// </summary>
        /// <remarks>
        /// If this property returns false the container tool won't register for MouseHover events.
        /// </remarks>
        protected override bool WantsMouseHoverNotification
        {
            get
            {
                // Popup tools and customizing mode never register for hover, so they never get
                // OnMouseHover tooltips.
                if (this.ToolbarsManager == null || this.ToolbarsManager.Customizing)
				    return false;
                else
			    if (this.Tool == null || this.Tool.PopupTool == null)
                    return true;
                else
                    return false;
            }
        }
        #endregion //WantsMouseHoverNotification

        #region UIRole

        /// <summary>
		/// Returns the associated <see cref="Infragistics.Win.AppStyling.UIRole"/>.
        /// </summary>
        public override Infragistics.Win.AppStyling.UIRole UIRole
		{
			get
			{
				ToolBase tool = this.Tool;

				if ( tool != null )
				{
					// Tools on ribbon groups take the ribbon role, all others the toolbar role.
					if ( tool.OwnerIsRibbonGroup )
						return tool.UIRoleOnRibbonGroups;

					return tool.UIRoleOnToolbars;
				}

				return null;
			}
        } 
		#endregion // UIRole Override


		#endregion //Base Class Overrides

		#region Properties

		#region Tool

        /// <summary>
        /// Returns the associated ButtonTool.
        /// </summary>
        public ToolBase Tool
		{
			get
			{
				// Throws if the primary context is set to something other than a ToolBase.
				return this.PrimaryContext;
			}
		}
		#endregion Tool

		#region ToolbarsManager
		/// <summary>
		/// Returns the instance of the UltraToolbarsManager
		/// </summary>
		public UltraToolbarsManager ToolbarsManager
		{
			get
			{
				return this.Tool.ToolbarsManager;
			}
		}
		#endregion // ToolbarsManager

		#region IsInButtonGroup
		private bool IsInButtonGroup
		{
			get
			{
				RibbonButtonGroupUIElement groupUI = this.GetRibbonButtonGroupUIElement();
				return groupUI != null;
			}
		}
		#endregion // IsInButtonGroup

        #region ShouldDrawRoundedBorders

        internal bool ShouldDrawRoundedBorders
        {
            get
            {
                ToolBase tool = this.Tool;
                if (tool == null)
                    return false;

                if (tool.ButtonStyle != UIElementButtonStyle.Office2007RibbonButton)
                    return false;

                // Cache the popup tool and avoid resolving the popup multiple times
                PopupToolBase popup = this.Tool.PopupTool;
                if (popup != null)
                {
                    // A non-segmented popup never gets rounded borders, even when open or active.
                    if (popup.IsSegmentedDropDownArrowStyle == false)
                        return false;

                    if (popup.IsOpen || popup.IsOpening)
                        return true;
                }

                // hack to get the footer toolbar buttons to draw properly.
                if (tool.Owner is ApplicationMenuFooterToolbar)
                    return true;

                // force rounded borders when active or pressed
                if (tool.DrawAsActive || this.IsStateButtonDown)
                    return true;
                
                return false;
            }
        }
        #endregion //ShouldDrawRoundedBorders

        #region ShouldDrawGroupButtonSeparators

        internal bool ShouldDrawGroupButtonSeparators
        {
            get
            {
                ToolBase tool = this.Tool;
                if (tool == null)
                    return false;

                if (tool.ButtonStyle != UIElementButtonStyle.Office2007RibbonButton)
                    return false;

                if (this.IsInButtonGroup == false)
                    return false;

                // no special separators when the button has any other state
                UIElementButtonState state = this.ButtonState & ~UIElementButtonState.Selected;
                if (state != UIElementButtonState.None)
                    return false;

                if (this.Tool != null && this.Tool.PopupTool != null)
                    return false;

                return true;
            }
        }
        #endregion // ShouldDrawGroupButtonSeparators
        
		#region TextElementLine1
		private TextUIElement TextElementLine1
		{
			get
			{
				// create the element if it doesn't already exist
				if ( this.textElementLine1 == null )
				{
					// construct the element with a null value
					this.textElementLine1 = new TextUIElement( this, null );
					this.textElementLine1.HotkeyPrefix = this.Tool.HotkeyPrefix;
				}

				return this.textElementLine1;
			}
		}
		#endregion // TextElementLine1

		#region TextElementLine2
		private TextUIElement TextElementLine2
		{
			get
			{
				// create the element if it doesn't already exist
				if ( this.textElementLine2 == null )
				{
					// construct the element with a null value
					this.textElementLine2 = new TextUIElement( this, null );
					// Only the second line is left aligned within its own text rect; the first
					// uses the element default.
					this.textElementLine2.TextHAlign = HAlign.Left;
					this.textElementLine2.HotkeyPrefix = this.Tool.HotkeyPrefix;
				}

				return this.textElementLine2;
			}
		}
		#endregion // TextElementLine2

		#endregion Properties

		#region Methods

		#region ClearMouseOver
		internal void ClearMouseOver()
		{
            // clear the state flags
            this.ResetButtonState();

            // the parent needs to be dirtied so that the elements get
            // regenerated without the ActiveAppearance flag
            //
            this.Parent.DirtyChildElements( );

			this.OnMouseLeave();
		}
		#endregion // ClearMouseOver

        #region InitializeElement
        /// <summary>
        /// Called by the NonSharable element when its parent sets
        /// its context property 
        /// </summary>
        /// <param name="tool">The associated Tool instance</param>
        internal void InitializeElement( ToolBase tool )
        {
            this.PrimaryContext = tool;
        }
        #endregion //InitializeElement

        private Corners CalculateRoundCorners()
        {
            if (this.ShouldDrawRoundedBorders == false)
                return Corners.None;

            PopupToolBase popup = this.Tool.PopupTool;
            UIElementButtonState state = this.ButtonState;

            Corners roundedCorners = Corners.All;

            // cache whether we're the first or last button in the group
            bool first = false;
            bool last = false;

            RibbonButtonGroupUIElement buttonGroup = this.GetRibbonButtonGroupUIElement();
            if (buttonGroup != null)
            {
                // Inside a group only the outer corners are rounded; a popup never rounds its
                // right corners since its arrow segment follows.
                roundedCorners = Corners.None;

                Rectangle rect = this.Rect;
                first = (rect.Left == buttonGroup.Rect.Left);

                if (first)
                    roundedCorners |= Corners.TopLeft | Corners.BottomLeft;

                rect = this.Rect;
                last = (rect.Right == buttonGroup.Rect.Right);

                if (last && popup == null)
                    roundedCorners |= Corners.TopRight | Corners.BottomRight;
            }
            else
            {
                if (popup != null)
                {
                    // Outside a group a popup rounds its left side, or its top side when it is a
                    // large ribbon tool where the arrow sits below.
                    if (!popup.IsLargeRibbonTool)
                        roundedCorners = Corners.TopLeft | Corners.BottomLeft;
                    else
                        roundedCorners = Corners.TopLeft | Corners.TopRight;
                }
            }

            return roundedCorners;
        }
		#endregion //Methods

		#region Private Functions

		// Processes a click from the mouse or from the button itself.
		// 
		private bool DoClickProcessing( System.Windows.Forms.MouseEventArgs e )
		{
			bool retValue = false;

			DateTime clickTime = DateTime.Now;

            // Read before the finally block overwrites it, so the gap is measured from the
            // previous click rather than this one.
            DateTime oldTime = this.lastClickProcessedTime;

			if ( !this.leftButtonDown )
				return retValue;

            if (this.ToolbarsManager == null)
				return false;

			try
			{
				if (this.ToolbarsManager.Customizing)
				    return retValue;

                if ( !this.Tool.EnabledResolved )
					return retValue;

				if ( this.Tool is SystemMenuTool )
					return retValue;

				PopupToolBase popupTool = this.Tool.PopupTool;
				// A non-segmented popup with a drop-down arrow opens its popup instead of firing a
				// tool click.
				if ( popupTool != null && 
					popupTool.DisplayDropDownArrow && 
					! popupTool.DisplayDropDownArrowSegmented )
					return retValue;


				// Only mouse clicks run the base mouse-up handling; a click from ButtonClick
				// passes null and skips it.
				if ( e != null )
					retValue = base.OnMouseUp(e);

				// Check to see if we received a mouse down since the last click. If we didn't,
				// this click was synthesized by a keyboard event, so we skip the double-click
				// code.
				if ( !this.mouseDownSinceLastClick )
				{
					// A click without a preceding mouse down that arrives within the system
					// double-click time of the last processed click is dropped. For example, with
					// a 500 ms double-click time, a second synthesized click 200 ms after the
					// first does nothing.
					TimeSpan timeSpan = clickTime.Subtract(oldTime);
					if (timeSpan.TotalMilliseconds < SystemInformation.DoubleClickTime)
						return retValue;
				}

				// The count is incremented before activation, so a click that fails to activate
				// the tool still counts.
				this.Tool.IncrementClickCount();

				if ( this.ToolbarsManager.ActiveTool != this.Tool )
				{
					this.ToolbarsManager.InternalSetActiveTool( this.Tool, true, true, true );

					// Setting the active tool can be refused; the click is then abandoned before
					// the click count is used further.
					if ( this.ToolbarsManager.ActiveTool != this.Tool )
						return retValue;
				}

				// close all of the toolbar's submenus
				this.ToolbarsManager.PopupManager.CloseAllPopups();

				this.DirtyChildElements();

				this.Tool.OnToolClick();
			
				retValue = true;

				// It's possible that the above called code disposed our control.
				// If so, none of the following is valid.
				//
				if ( this.ToolbarsManager == null || this.Control == null )
					return false;
				
				if ( this.Control.IsDisposed )
					return false;
			
				this.ResetButtonState();

				// deactivate the tool if the mouse is no longer over it
				// 
				if ( this.ToolbarsManager.ActiveTool == this.Tool )
				{
					System.Windows.Forms.Control control = this.Control;

					if ( control != null 
						&& !control.IsDisposed && !control.Disposing)
					{

						// The mouse position is re-read after the click handlers ran, since the
						// pointer may have moved while they executed; only then is the tool
						// deactivated if the pointer left the element.
						Point point = control.PointToClient(System.Windows.Forms.Control.MousePosition);

						if (!this.Rect.Contains(point))
						{
							this.ToolbarsManager.InternalSetActiveTool(this.Tool, false, true);
						}
					}
				}
			}
			finally
			{
				// Runs on every path past the early returns above, including the early returns
				// inside the try, so the next click is always timed from the latest attempt and
				// must see a fresh mouse down to bypass the timing check.
				this.lastClickProcessedTime = DateTime.Now;
				this.mouseDownSinceLastClick = false;
			}

			return retValue;
		}

        /// <summary>
        /// Returns the ribbon button group element that holds this element
        /// as child or grandchild, or null.
        /// </summary>
        private RibbonButtonGroupUIElement GetRibbonButtonGroupUIElement()
        {
            RibbonButtonGroupUIElement buttonGroup = null;

            // try this element's parent,
            UIElement parentElement = this.Parent;

            // Only the parent and grandparent are checked; a group further up is not found.
            if (parentElement is RibbonButtonGroupUIElement)
                buttonGroup = (RibbonButtonGroupUIElement)parentElement;
            
            // else try our parent's parent
            else
            {
                if (parentElement == null)
                    return null;

                parentElement = parentElement.Parent;

                buttonGroup = parentElement as RibbonButtonGroupUIElement;
            }

            return buttonGroup;
        }
		#endregion //Private Functions
	}

	#endregion ButtonToolUIElement

	#endregion // BaseMe
}
