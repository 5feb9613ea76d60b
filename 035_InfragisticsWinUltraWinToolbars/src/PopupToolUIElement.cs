using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using System.ComponentModel;
using System.Drawing.Design;

using Infragistics.Win;

namespace Infragistics.Win.UltraWinToolbars
{
	/// <summary>
	/// Provides the UIElement for the <see cref="PopupToolBase"/>
	/// </summary>
	public partial class PopupToolUIElement : ToolUIElement, IPopupElement
	{
		#region Private Fields
		private bool mouseDownSinceLastClick = false;
		private bool ignoreNextClick = false;

		DateTime lastClickProcessedTime = DateTime.MinValue;
        bool isMouseOver = false;
		#endregion //Private Fields

		#region Constructor

		internal PopupToolUIElement(UIElement parent, ToolBase popupTool) : base(parent, popupTool)
		{
		}
		#endregion //Constructor

		#region BorderSides

		/// <summary>
		/// Returns the sides of the element that display borders.
		/// </summary>
		public override System.Windows.Forms.Border3DSide BorderSides
		{
			get
			{
				if ( this.ToolbarsManager == null )					
					return 0;

				if ( this.ToolbarsManager.CustomizingTool( this.Tool ) )
					return System.Windows.Forms.Border3DSide.All;

				// Don't surround the system menu tool with a border.
				//
				if ( Tool is SystemMenuTool )
					return 0;

				return base.BorderSides;
			}
		}

		#endregion BorderSides

		#region BorderStyle

		/// <summary>
		/// Returns the border style of the element.
		/// </summary>
		public override UIElementBorderStyle BorderStyle
		{
			get
			{
				// Don't draw a border when the Tool is the System Menu Tool.
				//
				if ( Tool is SystemMenuTool )
					return UIElementBorderStyle.None;

				if ( this.ToolbarsManager == null )					
					return UIElementBorderStyle.Default;

				PopupToolBase popupTool = this.Tool.PopupTool;

				if ( popupTool != null && popupTool.IsOpen ) 
				{	
					if ( Tool.ToolbarsManager.IsNonOffice2000Style )
						return UIElementBorderStyle.Solid;
					else
						return UIElementBorderStyle.InsetSoft;
				}

				return base.BorderStyle;
			}
		}

		#endregion BorderStyle

		#region ClipSelf

		/// <summary>
		/// Gets a value determining if this <see cref="PopupToolUIElement"/> will clip itself
		/// </summary>
		protected override bool ClipSelf
		{
			get
			{
				// Any rounded corners need clipping so that the square corners of the background
				// are not painted past the rounded region.
				Infragistics.Win.Corners corners = this.CalculateRoundCorners();

				if (corners != Infragistics.Win.Corners.None)
					return true;

				return base.ClipSelf;
			}
		}
		#endregion //ClipSelf	
    
		#region DrawBackColor

		/// <summary>
		/// Draws the back color of the element.
		/// </summary>
		/// <param name="drawParams">Provides parameters and services for drawing.</param>
		protected override void DrawBackColor(ref UIElementDrawParams drawParams)
		{
			base.DrawBackColor(ref drawParams);

			PopupToolBase popupTool = this.PopupTool;

			// if we haven't drawn background color using the app and bg isn't transparent
			// and this is state button style in a Ribbon
			if (drawParams.AppearanceData.BackColor.A == 255 &&
				popupTool.ButtonStyle == UIElementButtonStyle.Office2007RibbonButton &&
				popupTool.EnabledResolved == true &&
                this.IsInButtonGroup == false)
			{
				Color color = Color.Empty;

				switch (popupTool.DropDownArrowStyleResolved)
				{
					case DropDownArrowStyle.None:
					case DropDownArrowStyle.Standard:
					{
						// Pressed comes from ButtonState, which for these styles is set while the
						// menu is open or opening.
						bool isChecked = ((this.ButtonState & UIElementButtonState.Pressed) == UIElementButtonState.Pressed);

						if (isChecked)
							color = Office2007ColorTable.Colors.ButtonCheckedGlow;
						else if (popupTool.DrawAsActive)
							color = Office2007ColorTable.Colors.ButtonHighlightGlow;

						break;
					}
					case DropDownArrowStyle.Segmented:
					{
						break;
					}
					case DropDownArrowStyle.SegmentedStateButton:
					{
						break;
					}
				}

				// Segmented styles get no glow here, and neither do tools that are neither pressed
				// nor active. Their base background is left as it is.
				if (color == Color.Empty)
					return;

				DrawUtility.DrawGlowGradient(this.Rect, GlowOrientation.Vertical, drawParams.Graphics,
					color, ToolBase.OuterGlowColor, 50, 0, 100);
			}
		}	
		#endregion //DrawBackColor

		#region DrawBorders

		/// <summary>
		/// Draws the border(s) for the element.
		/// </summary>
		/// <param name="drawParams">Provides parameters and services for drawing.</param>
		protected override void DrawBorders(ref UIElementDrawParams drawParams)
		{
			if (this.Tool.ButtonStyle == UIElementButtonStyle.Office2007RibbonButton)
			{
				if (this.ShouldDrawRoundedBorders(true))
				{
					Infragistics.Win.Corners corners = this.CalculateRoundCorners();

					DrawUtility.DrawOffice2007RibbonButtonBorders(ref drawParams, this.ButtonState, this.Tool.EnabledResolved, corners);
				}

                if (this.ShouldDrawGroupButtonSeparators)
                {
                    RibbonButtonGroupUIElement parentButtonGroup = this.GetRibbonButtonGroupUIElement();

                    if (parentButtonGroup != null)
                    {
                        {
                            // First and last are found by comparing edges with the group rect. A
                            // tool flush with the group's left edge gets no left separator, and
                            // one flush with the right edge gets no right separator.
                            bool isFirst = this.Rect.Left == parentButtonGroup.Rect.Left;
                            bool isLast = this.Rect.Right == parentButtonGroup.Rect.Right;

                            Rectangle r = this.RectInsideBorders;

                            Graphics g = drawParams.Graphics;

                            if (isLast == false)
                            {
                                Pen pen = drawParams.GetPen(Infragistics.Win.DrawCache.PenType.HatchBrushBackColorShape, Office2007ColorTable.Colors.ButtonGroupSeparatorDark);

                                Point p1 = new Point(r.Right - 1, r.Top + 1);
                                Point p2 = new Point(r.Right - 1, r.Bottom - 2);
                                g.DrawLine(pen, p1, p2);
                            }

                            // In a group that has only buttons, the light line is moved 1 pixel
                            // right so it sits next to the neighbour's dark line rather than on
                            // top of it.
                            int offset = parentButtonGroup.HasOnlyButtons ? 1 : 0;

                            if (isFirst == false)
                            {
                                Pen pen = drawParams.GetPen(Infragistics.Win.DrawCache.PenType.HatchBrushBackColorShape, Office2007ColorTable.Colors.ButtonGroupSeparatorLight);
                                Point p1 = new Point(r.Left + offset, r.Top + 1);
                                Point p2 = new Point(r.Left + offset, r.Bottom - 2);
                                g.DrawLine(pen, p1, p2);
                            }
                        }
                    }
                }
				return;
			}

			base.DrawBorders(ref drawParams);
		}	
		#endregion //DrawBorders

		#region GetNonClientHitTestCode
		[ EditorBrowsable( EditorBrowsableState.Never ) ]
		public override int GetNonClientHitTestCode( Point point )
		{ 
			// the system menu tool on a ribbon tab acts as the window's system menu
			if ( this.PopupTool is SystemMenuTool && this.PopupTool.Owner is RibbonTabItemToolbar )
				return 3;

			return 1;
		}
		#endregion GetNonClientHitTestCode

		#region InitAppearance

		/// <summary>
		/// Initializes the specified appearance structure with its resolved data.
		/// </summary>
		/// <param name="appearance">The structure to initialize.</param>
		/// <param name="requestedProps">The requested properties.</param>
		/// <remarks>
		///		<p class="body">This method is called to resolve the appearance of the element. The appearance structure will be initialized with the element's resolved properties.</p>
		///		<p class="body">The <paramref name="requestedProps"/> parameter can be used to determine the requested properties so they can be looked-up only if required.</p>
		///		<p class="body">Derived elements can override this method to supply alternate values for the specified propeties. They can also set additional properties on the structure.</p>
		/// </remarks>
		/// <seealso cref="UIElement.InitAppearance()"/>
		/// <seealso cref="ElementDrawParams"/>
		/// <seealso cref="AppearanceDataBase"/>
		/// <seealso cref="AppearancePropFlags"/>
		/// <seealso cref="UpdateColors"/>
		protected override void InitAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
		{
			if (this.Tool.ButtonStyle == UIElementButtonStyle.Office2007RibbonButton)
			{
				Object context = null;

				// determine if this is segmented button.
				UIElementButtonType buttonType = UIElementButtonType.Button;

				UIElementButtonState buttonState = this.ButtonState;

				switch (this.PopupTool.DropDownArrowStyleResolved)
				{
					case DropDownArrowStyle.None:
					case DropDownArrowStyle.Standard:
						buttonType = UIElementButtonType.CheckButton;
						break;
					case DropDownArrowStyle.Segmented:
					case DropDownArrowStyle.SegmentedStateButton:
						buttonType = UIElementButtonType.Button;
						break;
				}

				// Ribbon buttons resolve their appearance with a context. Non-segmented styles act
				// as check buttons, so an open menu looks checked.
				context = new ToolBase.ResolveAppearanceRibbonButtonInfo(buttonType, buttonState);

				this.Tool.ResolveAppearance(false, ref appearance, ref requestedProps,
												 this.Tool.DrawAsActive, false, context);

				return;
			}

			// The segmented state button outside the ribbon resolves its appearance from the tool
			// directly. That skips the base element resolution.
			if (this.PopupTool.DropDownArrowStyleResolved == DropDownArrowStyle.SegmentedStateButton)
			{
				this.Tool.ResolveAppearance(ref appearance, ref requestedProps,
												 this.Tool.DrawAsActive, false);
				return;
			}
			base.InitAppearance(ref appearance, ref requestedProps);
		}
		#endregion //InitAppearance	
 
		#region OnAfterDraw

		/// <summary>
		/// Called after the element post-draw phase has been completed.
		/// </summary>
		/// <param name="drawParams">The draw params.</param>
		/// <remarks>
		/// <p class="body">This method is called after the UI element and its children have all completed their post-draw phase. This method is not called unless the <see cref="UIElement.DrawPhase"/> includes the <see cref="DrawPhase.BeforePostDrawBorders"/> flag.</p>
		/// </remarks>
		protected override void OnAfterDraw(ref UIElementDrawParams drawParams)
		{
			UltraToolbarsManager manager = this.ToolbarsManager;
			if (manager == null)
				return;

			if (manager.CustomizingTool(this.Tool))
				manager.DrawToolSelectionRect(this, ref drawParams, this.Tool);

			if (this.Tool != null)
				this.Tool.DrawToolInsertionBar(this, ref drawParams);
		}

		#endregion //OnAfterDraw

		#region OnClick

		/// <summary>
		/// Called to process the occurance of a click.
		/// </summary>
		protected override void OnClick()
		{
			this.DoClickProcessing();
		}		
		#endregion //OnClick	

		#region OnDoubleClick

		/// <summary>
		/// Called in response to a double-click.
		/// </summary>
		/// <remarks>
		///		<p class="body">Any derived classes that override the OnDoubleClick need to call the base implementation to make sure that the double-click action are handled properly.</p>
		/// </remarks>
		protected override void OnDoubleClick(bool adjustableArea)
		{
			base.OnDoubleClick(adjustableArea);

			// Process the double click like a click to avoid the popup submenu tools 
			// opening up when they are double clicked.
			//
			this.DoClickProcessing( );
		}

		#endregion OnDoubleClick
		
		#region OnMouseDown

		/// <summary>
		/// Called in response to a MouseDown event.
		/// </summary>
		/// <param name="e">A <see cref="MouseEventArgs"/> that contains the event data.</param>
		/// <param name="adjustableArea">If <b>True</b>, the mouse has moved within the element's adjustable are.</param>
		/// <param name="captureMouseForElement">Sets the default <see cref="UIElement"/> to which mouse input should be directed for events like MouseMove, MouseUp, etc.</param>
		/// <returns><b>True</b> if event processing should continue.</returns>
		/// <remarks>
		///		<p class="body">Any derived classes that override the OnMouseDown need to call the base implementation to make sure that the mouse down action are handled properly.</p>
		/// </remarks>
		/// <seealso cref="UIElement.OnMouseMove"/>
		/// <seealso cref="UIElement.OnMouseUp"/>
		/// <seealso cref="OnDoubleClick"/>
		/// <seealso cref="OnMouseEnter"/>
		/// <seealso cref="OnMouseLeave"/>
		protected override bool OnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
		{
			// Returning true with no manager leaves the press to normal processing without
			// touching any menu state.
			UltraToolbarsManager manager = this.ToolbarsManager;
			if (manager == null)
				return true;

			// let the toolbar manager know whether the left
			// button went down on this button
			manager.LeftButtonDownOnMenuItem = (e.Button & MouseButtons.Left) == MouseButtons.Left;
			// Marks that a real press happened, so the next DoClickProcessing skips the
			// double-click time filter.
			this.mouseDownSinceLastClick = true;

			// Don't trigger the click logic if in customization mode.
			//
			if (manager.Customizing)
				return true;

			// we only need to do the left button processing
			// because the context menu will get the mouse
			// click on its own
			if ((e.Button & MouseButtons.Left) == MouseButtons.Left &&
				this.PopupTool != null)
			{
				// A left press on an open popup closes it, so one press toggles the menu.
				if (this.PopupTool.IsOpen)
				{
					this.PopupTool.ClosePopup();
				}
				else
				{
					// Activating the tool can be refused, so it is checked again before dropping
					// down. If the tool did not become active, nothing opens.
					if (manager.ActiveTool != this.Tool)
						manager.InternalSetActiveTool(this.Tool, true, true, true);

					if (manager.ActiveTool == this.Tool)
					{
						this.DropDownPopupMenu( false, true, true );

						if ( this.Tool.OwnerIsToolbarInternal || this.Tool.OwnerIsRibbonGroup )
						{
							// This cast assumes that tools owned by a toolbar or ribbon group are
							// hosted in an UltraToolbarsDockArea. It throws InvalidCastException
							// if the control is any other type.
							UltraToolbarsDockArea area = (UltraToolbarsDockArea)this.Control;
							area.IgnoreNextMouseClick = true;

							// right now we only need to set this situation when we have
							// menus dropping down as the result of a mouse-down
							//
							ignoreNextClick = true;
						}
					}
				}
			}

            // if right button was clicked then allow the base class 
            // to process the event.
            //
            return (e.Button & MouseButtons.Right) == MouseButtons.Right && 
                    base.OnMouseDown(e, adjustableArea, ref captureMouseForElement);
		}
		#endregion OnMouseDown

		#region OnMouseHover

		/// <summary>
		/// Called in response to a delayed mouse move.
		/// </summary>
		/// <remarks>
		/// <p class="body">To enable delayed mouse move processing you must override WantsMouseHoverNotification and return <b>True</b> for this element.</p>
		/// </remarks>
		protected override void OnMouseHover()
		{
			if (this.Tool != null && this.Tool.ShouldDisplayToolTip)
			{
				// Immediate mode is set before the tooltip is shown. OnMouseLeave clears it again.
				this.ToolbarsManager.ImmediateToolTipDisplayMode = true;
				this.Tool.DisplayToolTip();
			}
		}
		#endregion OnMouseHover

		#region OnMouseLeave

		/// <summary>
		/// Called when the mouse leaves the element's rectangle.
		/// </summary>
		protected override void OnMouseLeave()
		{
            this.isMouseOver = false;
			// isMouseOver is cleared before the early return, so it stays accurate even in
			// customize mode, when the tooltip and base handling are skipped.
			if (this.ToolbarsManager == null || this.ToolbarsManager.Customizing)
				return;

			this.Tool.HideToolTip();
			this.ToolbarsManager.ImmediateToolTipDisplayMode = false;

			base.OnMouseLeave();
		}		
		#endregion OnMouseLeave

		#region OnMouseEnter

		/// <summary>
		/// Called in response to the mouse entering the element's rectangle.
		/// </summary>
		/// <remarks>
		///		<p class="body">Any derived classes that override the OnMouseEntere need to call the base implementation to make sure that the mouse enter action are handled properly.</p>
		/// </remarks>
		protected override void OnMouseEnter()
		{
            this.isMouseOver = true;
			// Nothing more is done without a manager, as in the other mouse handlers.
			if (this.ToolbarsManager == null || this.ToolbarsManager.Customizing || this.ToolbarsManager.ToolBeingEdited != null)
				return;

            // Menu handling only happens while this tool's owning toolbar holds the mouse capture,
            // i.e. a menu on that toolbar is already in use. Otherwise entering only updates the
            // hover state.
            if (this.Tool.OwnerIsToolbarInternal && this.Tool.OwningToolbarInternal.Equals(this.ToolbarsManager.ToolbarWithCapture))
			{
				// When mouse move notifications toolbar is released, then it will be
				// up to us to close any pending drop downs and any open drop downs
				// on items in this menu.
				//
				this.ToolbarsManager.AllowToolbarCaptureRelease = false;
				bool needsCustomCloseupScheduled = false;
				try
				{
					this.Tool.OwningToolbarInternal.CancelPendingSubmenuDropDowns( );

					if ( this.Tool.OwningToolbarInternal.QuickCustomizeTool != null &&
						this.Tool.OwningToolbarInternal.QuickCustomizeTool.IsOpen )
					{
						// If the quick customize menu is open then close it and schedule a clean up request.
						//
						this.Tool.OwningToolbarInternal.QuickCustomizeTool.MenuAgent.CloseDropDown( true );
						// The delay flag passed to DropDownPopupMenu below is true only when the
						// quick customize menu was just closed here.
						needsCustomCloseupScheduled = true;
					}
					// otherwise close the drop downs of the other menus questioning if the mouse moved in 
                    // from another popup or regular menu.
                    else
                        this.Tool.OwningToolbarInternal.CloseOpenSubmenuTools(this.Tool);
				}
				finally
				{
					this.ToolbarsManager.AllowToolbarCaptureRelease = true;
				}

				// if we are in drop down mode then drop down the menu
				if (this.Tool.OwningToolbarInternal.AutoDropDownMode)
				{
                    // A closeup may already be scheduled for this tool's own menu from leaving it
                    // earlier. Cancelling it keeps the menu open when the mouse comes back.
                    if (this.PopupTool != null && this.PopupTool.IsMenuAgentCreated)
                        this.ToolbarsManager.DropdownCloseupManager.CancelPendingCloseup(this.PopupTool.MenuAgent);

                    if (this.PopupTool == null || !this.PopupTool.IsOpen)
                        DropDownPopupMenu(needsCustomCloseupScheduled, false, true);
				}
			}

            base.OnMouseEnter();
		}
		#endregion //OnMouseEnter	

		#region OnMouseMove

		/// <summary>
		/// Called in response to a MouseMove event.
		/// </summary>
		/// <param name="e">A <see cref="MouseEventArgs"/> that contains the event data.</param>
		/// <remarks>
		///		<p class="body">Any derived classes that override the OnMouseMove need to call the base implementation to make sure that the mouse move actions are handled properly.</p>
		/// </remarks>
		/// <seealso cref="UIElement.OnMouseDown"/>
		/// <seealso cref="UIElement.OnMouseUp"/>
		/// <seealso cref="OnMouseEnter"/>
		/// <seealso cref="OnMouseLeave"/>
		protected override void OnMouseMove(MouseEventArgs e)
		{
			if (this.ToolbarsManager == null)
				return;

			if (this.ToolbarsManager.Customizing)
				return;

            if (this.Tool != null)
                this.Tool.DisplayToolTip();

			base.OnMouseMove(e);
		}
		#endregion OnMouseMove

		#region OnMouseUp

		/// <summary>
		/// Called when the mouse up event occurs.
		/// </summary>
		/// <param name="e">A <see cref="MouseEventArgs"/> that contains the event data.</param>
		/// <returns>Returns <b>True</b> if event processing should continue.</returns>
		/// <remarks>
		/// <p class="body">This method is invoked in response to a MouseUp event.</p>
		/// <p class="body">Once an element's OnMouseDown implementation returns <b>False</b>, all subsequent mouse events will go directly to that element until it returns <b>True</b> to the OnMouseUp event.</p>
		/// </remarks>
		/// <seealso cref="UIElement.OnMouseDown"/>
		/// <seealso cref="UIElement.OnMouseMove"/>
		/// <seealso cref="UIElement.CaptureMouse"/>
		/// <seealso cref="UIElement.IsCapturedMouse"/>
		protected override bool OnMouseUp(System.Windows.Forms.MouseEventArgs e)
		{
			// A mouse-up outside the element, such as a press dragged off the tool, does not count
			// as a click.
			if ( this.Rect.Contains( new Point( e.X, e.Y ) ) )
			{
				this.DoClickProcessing();
			}

			return base.OnMouseUp(e);
		}
		#endregion //OnMouseUp	
    
		#region Region

		/// <summary>
		/// Gets the region associated with the element based on the scrolled position.
		/// </summary>
		public override Region Region
		{
			get
			{
				Infragistics.Win.Corners corners = this.CalculateRoundCorners();				

				if (corners != Infragistics.Win.Corners.None)
					return DrawUtility.CreateBorderRegion(this.Rect, UIElementBorderStyle.Rounded1);

				return base.Region;
			}
		}
		#endregion //Region

		#region WantsMouseHoverNotification

		/// <summary>
		/// Determines if this element wants mouse hover notification
		/// </summary>
		protected override bool WantsMouseHoverNotification
		{
			get 
			{ 
				if (this.ToolbarsManager == null ||
					this.ToolbarsManager.Customizing)
					return false;

				return this.PopupTool != null && this.PopupTool.ShouldDisplayToolTip;
			}
		}
		#endregion WantsMouseHoverNotification

		#region Implementation of IPopupElement

		void IPopupElement.ShowDropdown( bool delay )
		{
			// The drop down is only closed automatically when we are not in customize mode.
			//
			this.DropDownPopupMenu(delay, true, !this.ToolbarsManager.Customizing);
		}

		#endregion // Implementation of IPopupElement

		#region PositionChildElements

		/// <summary>
		/// Positions the child elements
		/// </summary>
		protected override void PositionChildElements()
		{
			UltraToolbarsManager manager = this.ToolbarsManager;
			if (manager == null)
			{
				this.ChildElements.Clear( );
				return;
			}

			PopupToolBase popupTool = this.PopupTool;
			if ( null == popupTool )
				return;

            bool isLarge = this.PopupTool.IsLargeRibbonTool;

            bool displayArrow = this.PopupTool.DisplayDropDownArrow;
			bool shouldDisplaySegmentedArrow = displayArrow && this.PopupTool.DisplayDropDownArrowSegmented;
			// The full Rect, borders included, is used when the tool is active, open or segmented,
			// so children cover the area where the border is drawn. Otherwise they are kept inside
			// the borders.
			Rectangle elementRectangle = this.Tool.DrawAsActive || shouldDisplaySegmentedArrow || this.Tool.PopupTool.IsOpen ? this.Rect : this.RectInsideBorders;						

			Rectangle buttonRect	= Rectangle.Empty;
			Rectangle arrowRect		= Rectangle.Empty;
				
			Size arrowBitmapSize	= Size.Empty;				

			UIElementsCollection childElementsCollection = base.ChildElements;

			TextUIElement		 textElement		= null;
			ArrowUIElement		 arrowElement		= null;
			ButtonToolUIElement	 buttonElement		= null;
			PopupToolDropDownButtonUIElement dropDownButtonElement		=	null;

			bool vertical = this.Tool.IsVertical;

			// There are two layouts. Plain text with an optional arrow image uses a text element
			// and an arrow element. Any image or segmented arrow uses a button element, plus a
			// separate drop-down button when there is an arrow.
			if ( !shouldDisplaySegmentedArrow && !this.Tool.InstanceDisplaysImage && this.PopupTool.InstanceDisplaysText )
			{					
				// ExtractExistingElement reuses a child from the previous layout. Children that
				// are not taken are left out, because they are not added back below.
				textElement = (TextUIElement)UIElement.ExtractExistingElement( childElementsCollection, typeof( TextUIElement ), true );

				if ( textElement == null )
					textElement = new TextUIElement( this, this.Tool.CaptionResolved );
				else
					textElement.Text = this.Tool.CaptionResolved;

				textElement.HotkeyPrefix = this.Tool.HotkeyPrefix;					
				textElement.Vertical = vertical;
				textElement.Rotated = this.Tool.IsTextRotated;
							
				if ( displayArrow )
				{
					ArrowUIElement.ArrowOrientation orientation;

					if ( vertical )
						orientation = ArrowUIElement.ArrowOrientation.Left;
					else
						orientation = ArrowUIElement.ArrowOrientation.Down;

					arrowElement	= (ArrowUIElement)UIElement.ExtractExistingElement( childElementsCollection, typeof( ArrowUIElement ), true );

					if ( arrowElement == null )
						arrowElement = new ArrowUIElement( this, this.ToolbarsManager, orientation, this.PopupTool.ArrowSize );
					else
						arrowElement.Initialize( orientation, this.PopupTool.ArrowSize );

					arrowBitmapSize = arrowElement.Image.Size;

					if ( vertical )
					{
						buttonRect = elementRectangle;
						// In vertical layout the arrow's width is taken off the height, because
						// the arrow is turned to point left.
						buttonRect.Height -= (arrowBitmapSize.Width);				

						arrowRect = elementRectangle;
						arrowRect.Width	 = arrowBitmapSize.Width;
						arrowRect.Height = arrowBitmapSize.Height;

						// The arrow starts at the end of the shortened button area, pulled back by
						// twice the image padding plus 1. For example, a height 30 with a 7-wide
						// arrow gives a button height of 23, so the arrow sits at Y+23-2p-1.
						arrowRect.Y += ( (buttonRect.Height - (2*ToolBase.DEFAULT_IMAGE_PADDING) - 1) );					
						arrowRect.X += (elementRectangle.Width - arrowRect.Width ) / 2;						
					}
					else
					{
						buttonRect = elementRectangle;
						buttonRect.Width -= (arrowBitmapSize.Width);				

						arrowRect = elementRectangle;
						arrowRect.Height = arrowBitmapSize.Height;
						arrowRect.Width	 = arrowBitmapSize.Width;					

						arrowRect.X += (buttonRect.Width - (2*ToolBase.DEFAULT_IMAGE_PADDING) - 1);	
						arrowRect.Y += ( elementRectangle.Height - arrowRect.Height ) / 2;											
					}
				}
				else
					buttonRect = elementRectangle;
			}
			else
			{
                // extract the Flags enum into a local bool variable
                bool isPressed = this.Tool.IsPressed;

                buttonElement = (ButtonToolUIElement)UIElement.ExtractExistingElement(childElementsCollection, typeof(ButtonToolUIElement), true);

				// build the list of child elments
				if ( buttonElement == null )
				{
					buttonElement = new ButtonToolUIElement(this, this.Tool, UIElementButtonType.Button);
				}
                else
                {
                    // A press in progress on the reused button counts as pressed, so the image
                    // resolves with the pressed appearance.
                    if (buttonElement.IsMouseDownAndOver)
                    {
                        isPressed = true;
                    }

                    buttonElement.InitializeElement(this.Tool);
                    buttonElement.ButtonType = UIElementButtonType.Button;
                }

				// Don't use a Flat style for the system menu tool
				if ( this.Tool is SystemMenuTool )
					buttonElement.Style = UIElementButtonStyle.SystemMenuTool;

				// If this is the segmented state button, then initialize it accordingly.
				if ( this.PopupTool.DropDownArrowStyleResolved == DropDownArrowStyle.SegmentedStateButton )
				{
					buttonElement.InitializeCheckState( this.PopupTool.Checked );
					buttonElement.ButtonType = UIElementButtonType.CheckButton;

				}
				else
				{
					buttonElement.InitializeCheckState( false );
					buttonElement.ButtonType = UIElementButtonType.Button;
				}

				buttonRect = elementRectangle;

				if ( displayArrow )
				{
					dropDownButtonElement = (PopupToolDropDownButtonUIElement)
						UIElement.ExtractExistingElement( childElementsCollection, typeof( PopupToolDropDownButtonUIElement ), true );

					if ( dropDownButtonElement == null )
						dropDownButtonElement	=	new PopupToolDropDownButtonUIElement( this, this.Tool );
					else
						dropDownButtonElement.InitializeElement( this.Tool );

					arrowBitmapSize = this.ToolbarsManager.GetArrowBitmap( ArrowUIElement.ArrowOrientation.Down, this.PopupTool.ArrowSize ).Size;

					arrowRect = elementRectangle;
                    if (isLarge == false)
                    {
                        // Small tools get a side arrow column of the bitmap width plus padding on
                        // both sides, for example 5+2*2=9 pixels at the right edge.
                        arrowRect.Width = arrowBitmapSize.Width + 2 * ToolBase.DEFAULT_IMAGE_PADDING;
                        arrowRect.X = elementRectangle.Right - arrowRect.Width;

                        // subtract the width of the button rect
                        buttonRect.Width -= arrowRect.Width;
                    }
                    else
                    {
                        // height of the image including its padding and borders
                        int imageHeight = this.PopupTool.ImageSizeResolved.Height + (2 * ToolBase.DEFAULT_IMAGE_PADDING) + (2 * ToolBase.DEFAULT_BORDER_WIDTH);

                        // height of a single line of text including its padding and borders
                        int textHeight = this.Tool.LargeRibbonButtonTextInfo.TotalTextSize.Height + (2 * ToolBase.DEFAULT_TEXT_PADDING) + (2 * ToolBase.DEFAULT_BORDER_WIDTH);

                        //to fit total ui element height, compute remaining height
                        int remainingHeight = elementRectangle.Height - (imageHeight + textHeight);

                        // The arrow section starts as everything below the image. If there is
                        // spare height, half of it is given back to the image half. For example,
                        // with a height of 66, image 36 and text 20, the spare is 10, so the arrow
                        // height is 30-5=25.
                        arrowRect.Height = elementRectangle.Height - imageHeight; //initial drop down rect

                        if (remainingHeight > 0)
                        {
                            arrowRect.Height -= remainingHeight / 2;
                        }

                        arrowRect.Y = elementRectangle.Bottom - arrowRect.Height;

                        // subtract the height of the button rect
                        buttonRect.Height -= arrowRect.Height;
                    }

                    if ( this.ToolbarsManager.IsNonOffice2000Style )
                    {
                        // Widening the button by 1 makes it overlap the drop-down part by one
                        // pixel in the non-Office2000 styles.
                        buttonRect.Width += 1;
                    }
				}

				// we always display the image unless we are displaying in list mode.
				bool displayText = this.Tool.InstanceDisplaysText && (isLarge==false || displayArrow==false) ;
				
				buttonElement.UseTextPlacement = displayText;

				if ( displayText )
				{
					buttonElement.Text = this.Tool.CaptionResolved;
					buttonElement.TextPlacement		= this.Tool.CaptionPlacement;
					buttonElement.HotkeyPrefix		= this.Tool.HotkeyPrefix;
					buttonElement.Vertical			= vertical;
					buttonElement.RotateText		= this.Tool.IsTextRotated;
                    buttonElement.ImageAndTextElement.TranslateAlignments = buttonElement.Vertical;
				}
				else
					buttonElement.Text = null;	

				buttonElement.Image = null;	
				
				if ( this.Tool.InstanceDisplaysImage )
				{
					AppearanceData tmpAppData = new AppearanceData();
					AppearancePropFlags origFlags = AppearancePropFlags.Image | AppearancePropFlags.ImageHAlign | AppearancePropFlags.ImageVAlign;
					Image tmpImg = null;

					this.Tool.ResolveAppearance( ref tmpAppData, ref origFlags, this.Tool.DrawAsActive, isPressed );

					if ( null != tmpAppData.Image )
						tmpImg = tmpAppData.GetImage( this.Tool.ImageList );

					// Use the default image if there was no image obtained in the appearance.
					// 
					if ( tmpImg == null && ! this.Tool.InstanceDisplaysText )
						tmpImg = this.Tool.DefaultImage;

					if ( null != tmpImg )
					{
						buttonElement.Image = tmpImg;

                        // Don't use Image padding for the system menu tool
                        if ( Tool is SystemMenuTool )
                            buttonElement.ImagePadding = Size.Empty;
                        else
                        buttonElement.ImagePadding = new Size( ToolBase.DEFAULT_IMAGE_PADDING, ToolBase.DEFAULT_IMAGE_PADDING );

                        // Don't scale the image for the system menu tool
                        if ( Tool is SystemMenuTool )
                            buttonElement.ScaleImage = Infragistics.Win.ScaleImage.No;
                        else
                        {
                        buttonElement.ScaledImageSize = this.Tool.ImageSizeResolved;
                        buttonElement.ScaleImage = this.ToolbarsManager.ShouldScaleImage(tmpImg.Size, buttonElement.ScaledImageSize) ?
                            ScaleImage.UseScaledImageSize : ScaleImage.No;
                        }

						if ( this.Tool.EnabledResolved )
						{
							// Don't Reserve Shadow Space for the system menu tool.
							//
							buttonElement.ReserveShadowSpace = ! ( Tool is SystemMenuTool );

							// The shadow is only drawn in OfficeXP style while the tool is open or
							// active, and only when shadow space is reserved.
							buttonElement.ShadowImage = buttonElement.ReserveShadowSpace && 
														this.ToolbarsManager.StyleResolved == ToolbarStyle.OfficeXP && 
														(this.PopupTool.IsOpen || this.PopupTool.DrawAsActive);
						}
						else
						{
							buttonElement.ReserveShadowSpace = false;
							buttonElement.ShadowImage = false;
						}

						buttonElement.ImageAndTextElement.ImageElement.ColorMaps = 
							this.Tool.GetColorRemapTable( tmpAppData.Image, true, false );

					}
				}				
			}

			if ( null != textElement )
				textElement.Rect = buttonRect;
			
			if ( null != arrowElement )
				arrowElement.Rect = arrowRect;

			if ( null != buttonElement )
				buttonElement.Rect = buttonRect;

			if ( null != dropDownButtonElement )
				dropDownButtonElement.Rect = arrowRect;

			this.ChildElements.Clear( );

			// add the elements in forward order since we know that we are drawing
			// with a left-top to right-bottom orientation
			//
			if ( null != textElement )
				this.ChildElements.Add( textElement );

			if ( null != arrowElement )
				this.ChildElements.Add( arrowElement );

			if ( null != buttonElement )
				this.ChildElements.Add( buttonElement );

			if ( null != dropDownButtonElement )
				this.ChildElements.Add( dropDownButtonElement );

			// When the menu is already open, re-layout moves the open drop-down to match the
			// element's new screen position.
			if ( this.PopupTool.IsOpen ) 
			{
				// Only reposition the drop down if the owner control has not been disposed.
				//
				Control menuOwnerControl = this.Control;
				if ( null == menuOwnerControl || menuOwnerControl.IsDisposed || menuOwnerControl.Disposing )
					return;

                // The exclusion rect is in screen coordinates, matching the drop point from
                // GetMenuDropDownPoint.
                Rectangle rect = menuOwnerControl.RectangleToScreen(this.Rect);

                if (popupTool.OverlapMenuBorders)
                    rect = GetMenuDropDownExclusionRect(rect, this.GetMenuDropDownPosition());

                this.PopupTool.RepositionDropDown(this.GetMenuDropDownPoint(), rect);
			}
		}		
		#endregion //PositionChildElements	
    
		#region PopupTool

		/// <summary>
		/// Returns the <see cref="PopupToolBase"/> that is associated with this element
		/// </summary>
		public PopupToolBase PopupTool
		{
			get { return this.Tool.PopupTool; }
		}
		#endregion //PopupTool

		#region ButtonState

		// Named ButtonState so it doesn't conflict with
		// the PopupToolBase.ButtonStates property.
		private UIElementButtonState ButtonState
		{
			get
			{
				UIElementButtonState buttonStates = UIElementButtonState.Normal;

				PopupToolBase popupTool = this.PopupTool;

				if (popupTool != null)
				{
					switch (popupTool.DropDownArrowStyleResolved)
					{
						case DropDownArrowStyle.None:
						case DropDownArrowStyle.Standard:
						{
							if (popupTool.IsOpen || popupTool.IsOpening)
								buttonStates |= UIElementButtonState.Pressed;
							break;
						}
						case DropDownArrowStyle.Segmented:
						{
							break;
						}
						case DropDownArrowStyle.SegmentedStateButton:
						{
							break;
						}
					}

					if (popupTool.DrawAsActive || popupTool.IsOpen || popupTool.IsOpening)
						buttonStates |= UIElementButtonState.Hot;
				}

				return buttonStates;
			}
		}

        internal bool IsMouseOver
        {
            get { return this.isMouseOver; }
        }
        
        private bool IsInButtonGroup
        {
            get
            {
                RibbonButtonGroupUIElement buttonGroup = this.GetRibbonButtonGroupUIElement();

                return (buttonGroup != null);
            }
        }

		/// <summary>
		/// Indicates if this element should draw rounded borders.
		/// </summary>
		/// <param name="checkSegmentedStyle"></param>
		/// <returns></returns>
		private bool ShouldDrawRoundedBorders(bool checkSegmentedStyle)
		{
			ToolBase tool = this.Tool;

			if (tool == null)
				return false;

			if (this.Tool.ButtonStyle != UIElementButtonStyle.Office2007RibbonButton)
				return false;

			PopupToolBase popupTool = this.Tool.PopupTool;

			if (popupTool == null)
				return false;

			// For segmented styles, with checkSegmentedStyle set, button state is ignored, and
			// only a PopupRibbonGroupTool gets rounded borders from here.
			if (checkSegmentedStyle == false || this.PopupTool.IsSegmentedDropDownArrowStyle == false)
			{
				UIElementButtonState buttonState = this.ButtonState;

				// Precedence: this reads as (active AND pressed) OR hot. So any hot state is
				// enough to give rounded borders.
				if (popupTool.DrawAsActive && ((buttonState & UIElementButtonState.Pressed) == UIElementButtonState.Pressed) ||
					((buttonState & UIElementButtonState.Hot) == UIElementButtonState.Hot))
					return true;
			}

            if (popupTool is PopupRibbonGroupTool)
                return true;

			return false;
		}

        internal bool ShouldDrawGroupButtonSeparators
        {
            get
            {
				PopupToolBase popupTool = this.PopupTool;

				if (popupTool == null)
					return false;

				if (popupTool.ButtonStyle != UIElementButtonStyle.Office2007RibbonButton)
					return false;

                if (this.IsInButtonGroup == false)
                    return false;

                UIElementButtonState buttonState = this.ButtonState;

                // Separators are drawn only on idle tools in a group. Hot or pressed tools draw
                // their own rounded borders instead.
                buttonState &= ~UIElementButtonState.Checked;

                if (buttonState != UIElementButtonState.Normal)
                    return false;

                return true;
            }
        }

	    /// <summary>
	    /// Called to forward a mode down to a roll over element.
	    /// </summary>
	    /// <param name="e"></param>
	    /// <param name="adjustableArea"></param>
	    /// <param name="captureMouseForElement"></param>
	    /// <returns></returns>
	    internal bool ForwardOnMouseDown(MouseEventArgs e, bool adjustableArea, ref UIElement captureMouseForElement)
	    {
		    return this.OnMouseDown( e, adjustableArea, ref captureMouseForElement );
	    }		

		#endregion ButtonState

		#region CalculateRoundCorners methods

		private Infragistics.Win.Corners CalculateRoundCorners()
		{
			// check whether round corners should be drawn
			if (this.ShouldDrawRoundedBorders(false) == false)
				return Infragistics.Win.Corners.None;

			PopupToolBase popupTool = this.PopupTool;

			bool isFirst = false;
			bool isLast = false;

			// Initialize the corners value
			//
			Infragistics.Win.Corners cornersInButtonGroup = Infragistics.Win.Corners.None;

			RibbonButtonGroupUIElement buttonGroup = this.GetRibbonButtonGroupUIElement();

			if (buttonGroup == null)
			{
				// Round all the corners when this element isn't a member of a group
				//
				cornersInButtonGroup = Infragistics.Win.Corners.All;
			}
			else
			{
				// Initialize the corners value
				//
				cornersInButtonGroup = Infragistics.Win.Corners.None;

				isFirst = (this.Rect.Left == buttonGroup.Rect.Left);

				if (isFirst)
				{
					// Round the left corners when this is the first element in the group
					//
					cornersInButtonGroup |= Infragistics.Win.Corners.NorthWest | Infragistics.Win.Corners.SouthWest;
				}

				isLast = (this.Rect.Right == buttonGroup.Rect.Right);
				
				// Round the right corners when this is the last element in the group
				//
				if (isLast)
				{
					cornersInButtonGroup |= Infragistics.Win.Corners.NorthEast | Infragistics.Win.Corners.SouthEast;
				}
			}

			return cornersInButtonGroup;
		}
		#endregion //CalculateRoundCorners methods	

		#region DropDownPopupMenu

		private void DropDownPopupMenu( bool delay, bool closeIfAlreadyOpen, bool autocloseDropdown )
		{
			PopupToolBase popupTool = this.PopupTool;

			if (popupTool == null)
				return;

			if ( null == this.ToolbarsManager )
				return;

			if (this.ToolbarsManager.Customizing)
			{	
				//this.Tool must be a popupmenutool to drop it down when
				//the toolbars manager is in customize mode
                if (!(this.Tool is PopupMenuTool))
					return;
			}
			else
			{
                // Outside customize mode the tool must become the active tool first, and nothing
                // drops down if activation fails. In customize mode only a PopupMenuTool drops
                // down.
                if (this.ToolbarsManager.ActiveTool != this.Tool)
					this.ToolbarsManager.InternalSetActiveTool(this.Tool, true, false);

                if (this.ToolbarsManager.ActiveTool != this.Tool)
					return;
			}

			Control tempControl = null;
			tempControl = popupTool.GetDropDownOwner(this); 

            Control parentControl = this.Control;
            // Both the hosting control and the drop-down owner must still be alive, because screen
            // conversion and showing the popup both need live handles.
            if (parentControl == null ||
                parentControl.IsDisposed ||
                parentControl.Disposing)
                return;

            // Don't drop down if the drop down owner control has been disposed.
            //
			if ( null == tempControl || tempControl.IsDisposed || tempControl.Disposing )
				return;

            Rectangle rect = parentControl.RectangleToScreen(this.Rect);

            if (popupTool.OverlapMenuBorders)
                rect = GetMenuDropDownExclusionRect(rect, this.GetMenuDropDownPosition());

            popupTool.DropDown(tempControl, this.GetMenuDropDownPoint(), rect, this.GetMenuDropDownPosition(),
							delay, closeIfAlreadyOpen, this.ToolbarsManager.RightAlignedMenusResolved, autocloseDropdown, null);
		}

        /// <summary>
        /// Returns the exclusion rectangle of a drop down that overlaps the menu borders.
        /// </summary>
        /// <param name="rect"></param>
        /// <param name="dropdownPosition"></param>
        /// <returns></returns>
        internal static Rectangle GetMenuDropDownExclusionRect(Rectangle rect, Infragistics.Win.DropDownPosition dropdownPosition)
        {
            // Shrinking by 1 pixel on the side facing the menu lets a menu that overlaps the
            // borders cover the tool's edge line. A bottom drop-down is trimmed top and bottom; a
            // side drop-down is trimmed left and right.
            if (dropdownPosition == Infragistics.Win.DropDownPosition.Bottom)
                return Rectangle.Inflate(rect, 0, -1);

            return Rectangle.Inflate(rect, -1, 0);
        }

	    private Point GetMenuDropDownPoint()
	    {
            Control owner = this.Control;
            if (owner != null && owner.IsDisposed == false && owner.Disposing == false)
            {
                bool rightAligned = this.ToolbarsManager.RightAlignedMenusResolved;
                
                // Popups that overlap the menu borders are positioned 1 pixel higher.
                bool buildingBlock = this.PopupTool.OverlapMenuBorders;

                if (this.PopupTool is TaskPaneToolbarMenuTool)
                {
                    // A task pane menu lines its right edge up with the tool's right edge. It
                    // starts the required menu width to the left of the tool's right side, and 1
                    // pixel higher when it overlaps the borders.
                    if (buildingBlock)
                        return owner.PointToScreen(new Point(this.Rect.Right - this.PopupTool.MenuAgent.CalculateRequiredDropDownSize().Width, this.Rect.Bottom - 1));

                    return owner.PointToScreen(new Point(this.Rect.Right - this.PopupTool.MenuAgent.CalculateRequiredDropDownSize().Width, this.Rect.Bottom));
                }

                Point dropPoint = this.PopupTool.GetDropDownPoint(this.Rect);

                return owner.PointToScreen(dropPoint);
            }

            // Point.Empty is returned when the owner control is gone. Callers check the control
            // themselves before dropping down.
            return Point.Empty;
	    }

        private DropDownPosition GetMenuDropDownPosition()
        {
            if (this.Tool.IsArrangedVertically)
            {
                bool rightAligned = this.ToolbarsManager.RightAlignedMenusResolved;
                // Tools arranged vertically open to the side, and right-aligned menus open to the
                // left.
                return rightAligned ? Infragistics.Win.DropDownPosition.Left : Infragistics.Win.DropDownPosition.Right;
            }
            else
            {
                return Infragistics.Win.DropDownPosition.Bottom;
            }
        }

		#endregion //DropDownPopupMenu

		#region GetRibbonButtonGroupUIElement

		private RibbonButtonGroupUIElement GetRibbonButtonGroupUIElement()
		{
			// The button group may be the parent or the grandparent. Nothing higher up is
			// searched.
			UIElement parentButton = this.Parent;

			if (parentButton is RibbonButtonGroupUIElement)
				return (RibbonButtonGroupUIElement)parentButton;

			if (parentButton == null)
				return null;

			parentButton = parentButton.Parent;

			return parentButton as RibbonButtonGroupUIElement;			
		}

		#endregion //GetRibbonButtonGroupUIElement

		#region DoClickProcessing

		/// <summary>
		/// A single press can reach here up to three times (mouse-up, click, double-click).
		/// Requiring LeftButtonDownOnMenuItem and then clearing it means only the first call after
		/// a left mouse-down does any work; the rest return early.
		/// </summary>
		private void DoClickProcessing( )
		{
			if ( null == this.PopupTool )
				return;

			DateTime now = DateTime.Now;
			DateTime dblTime = this.lastClickProcessedTime;

            
            UltraToolbarsManager toolbarsManager = this.ToolbarsManager;
            Debug.Assert( toolbarsManager != null, "ToolbarsManager is null !" );

            if ( null == toolbarsManager )
                return;

			// If the left button was never pressed down then do absolutely nothing.
			//
			if ( ! toolbarsManager.LeftButtonDownOnMenuItem )
				return;

			// Reset LeftButtonDownOnMenuItem flag.
			//
            toolbarsManager.LeftButtonDownOnMenuItem = false;

			// The finally block always stamps lastClickProcessedTime and clears
			// mouseDownSinceLastClick, even on the early return inside the double-click window. So
			// the next mouse-down is what re-arms the click handling.
			try
			{
				// a mouse down occured since the last click
				// so we don't need to block out the double click time
				if( !this.mouseDownSinceLastClick)
				{
					// determine if one click has occured within the double click time
					// in which case we will ingore this one. This mimics the NT interaction which will not
					// let you have two clicks or mouse ups within this double click time
					if ( now.Subtract( dblTime ).TotalMilliseconds < SystemInformation.DoubleClickTime )
						return;
				}

				// By definition if we get here our element is
				// in a dropped down menu so we need to close the submenus.
				// Popup toolbars are checked as well so that context menus get closed.
				//
                if (Tool.OwnerIsToolbarInternal)
                {
                    // ignoreNextClick is set by OnMouseDown when that same press opened the menu.
                    // Skipping the close here stops the mouse-up of the opening press from closing
                    // the menu it just opened.
                    if (this.ignoreNextClick == false
                        && this.PopupTool.IsOpen
                        && (this.Tool.OwningToolbarInternal.Equals(this.ToolbarsManager.ToolbarWithCapture)
                            || Tool.OwningToolbarInternal.ToolbarType == ToolbarType.Popup))
                    {
						// Closing through the MenuAgent animates better.
                        this.PopupTool.MenuAgent.CloseDropDown(false);
                    }
                }
                else if (this.Tool.OwnerIsRibbonGroup)
                {
                    if (this.ignoreNextClick == false && 
                        this.PopupTool.IsOpen && 
                        this.Tool.OwningRibbonGroup.Equals(this.ToolbarsManager.RibbonGroupWithCapture))
                    {
						// Closing through the MenuAgent animates better.
                        this.PopupTool.MenuAgent.CloseDropDown(false);
                    }
                }
				
			}
			finally
			{
				this.lastClickProcessedTime = DateTime.Now;
		
				// reset the mouse down flag only after we have processed the menu item
				// this allows the pops to close only if a mouse down occured earlier.
				this.mouseDownSinceLastClick = false;
			}

            // This reset sits outside the finally block, so it is skipped by the early returns
            // inside the try. After a click dropped in the double-click window, the flag stays set
            // until a later call gets past that check.
            this.ignoreNextClick = false;
        }
		#endregion //DoClickProcessing

	}
}
