/*
 * Builds the child element tree of a toolbar dock area and handles its mouse input.
 * PositionChildElements lays children out in a fixed order: rounded-form resize borders, then for
 * the top dock area a ribbon area and the MDI parent menu bar, then one toolbar element per
 * visible toolbar placed from each row's cached positions, then designer buttons, and last the
 * resize elements. Floating dock areas go through PositionChildElementsFloating instead. A toolbar
 * drag is tracked in toolbarBeingDragged: OnDragToolbarBegin sets it, OnMouseMove passes moves to
 * the manager while this element holds capture, and OnMouseUp, OnCaptureAborted or
 * TransferToolbarDragCapture clear it. Right mouse down opens a toolbar list.
 */
namespace Infragistics.Win.UltraWinToolbars
{
    #region Using directives

    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using Infragistics.Win;
    using System.Security.Permissions;
    using Infragistics.Shared;
    using Infragistics.Win.UltraWinToolbars.Design;

    #endregion

    /// <summary>
    /// UIElement for the <see cref="UltraToolbarsDockArea">UltraToolbarsDockArea</see>.
    /// </summary>
    public partial class UltraToolbarsDockAreaUIElement : ControlUIElementBase
	{
		#region Private Vars

		// ultraToolbarsDockArea referenced by this UIElement.
        private UltraToolbarsDockArea   ultraToolbarsDockArea;

        // the toolbar that is being dragged 
        private UltraToolbar toolbarBeingDragged;

        // cached copy to the IsPopupArea property
        private bool isPopupArea = false;

        // the resize areas for the UltraToolbarsDockArea
        private UltraToolbarsDockAreaResizeUIElement[] resizeAreas = null;


		#endregion //Private Vars
	
		#region Constructor

        /// <summary>
        /// The base element gets the dock area's current ToolbarsManager. isPopupArea is set only
        /// here and is read back through IsPopupArea.
        /// </summary>
        internal UltraToolbarsDockAreaUIElement( UltraToolbarsDockArea ultraToolbarsDockArea, bool isPopupArea ) : base( ultraToolbarsDockArea, ultraToolbarsDockArea.ToolbarsManager )
		{
			this.ultraToolbarsDockArea	= ultraToolbarsDockArea;
            this.isPopupArea            = isPopupArea;
		}

		#endregion // Constructor

        #region AdjustMousePosition

        /// <summary>
        /// Adjusts the mouse position to account for the Quick Access Toolbar if it is located above the dockarea
        /// </summary>
        /// <param name="clientPt">The mouse position to adjust</param>
        /// <returns>The adjusted mouse position</returns>
        protected override System.Drawing.Point AdjustMousePosition(System.Drawing.Point clientPt)
        {
            // The adjustment applies only while the ribbon is shown in this dock area; otherwise
            // the point is returned as passed in.
            if (this.ultraToolbarsDockArea.IsRibbonVisibleInDockArea)
            {
                // All four conditions must hold: a manager exists, the form is maximized, the
                // Quick Access Toolbar sits above the ribbon, and the point lies above Y = 6. For
                // example, a point at Y = 2 over the QAT top area is moved to Y = 6. A point at Y
                // = 6 or lower is left alone.
                if (this.ToolbarsManager != null &&
                    this.ToolbarsManager.CurrentFormWindowState == System.Windows.Forms.FormWindowState.Maximized && 
                    this.ToolbarsManager.Ribbon.QuickAccessToolbar.Location == QuickAccessToolbarLocation.AboveRibbon &&
                    clientPt.Y < 6)
                {
                    // Hit-tests the unadjusted point with the default input type to see which
                    // child lies under it.
                    UIElement element = this.ElementFromPoint(clientPt, false, default(UIElementInputType));
                    if (element is QatTopAreaUIElement)
                        clientPt.Y = 6;
                }
            }
            
            // Any point that fails the checks above comes back unchanged.
            return clientPt;
        }

        #endregion //AdjustMousePosition

        #region DrawBackColor

        /// <summary>
        /// Draws the back color of the element.
        /// </summary>
        /// <param name="drawParams"><see cref="UIElementDrawParams"/> object.</param>
        protected override void DrawBackColor( ref UIElementDrawParams drawParams )
		{
			// Call the base implementation since we just want to draw our backcolor normally
			//
			base.DrawBackColor( ref drawParams );
		}

        #endregion // DrawBackColor
	
		#region BorderStyle

        /// <summary>
        /// A value from the <see cref="UIElementBorderStyle"/> enumeration indicating the border style of the element.
        /// </summary>
        public override UIElementBorderStyle BorderStyle
		{
			// The dock area draws no border of its own. On rounded forms, the border is made of
			// separate resize child elements added in PositionChildElements.
			get { return UIElementBorderStyle.None; }
		}

        #endregion // BorderStyle
	
		#region ChildElementArrayCapacity

        /// <summary>
        /// Indicates the initial capacity of the child element collection. 
        /// </summary>
        protected override int ChildElementArrayCapacity
		{
			get 
			{ 
				//PositionChildElements() is called often during drawing so to avoid
				//a lot of memory allocations and gc we'll set the sizes to something
				//that is usual.
				return 5; 
			}
		}

        #endregion // ChildElementArrayCapacity
	
		#region DefaultToolTipDisplayStyle

        /// <summary>
        /// Indicates the default <see cref="ToolTipDisplayStyle"/>.
        /// </summary>
		protected override ToolTipDisplayStyle DefaultToolTipDisplayStyle
		{ 
			get 
			{
                // The Office2007 tooltip style is used only when a manager exists and its resolved
                // style is Office2007. A null manager falls through to the base default.
                if (this.ToolbarsManager != null && this.ToolbarsManager.StyleResolved == ToolbarStyle.Office2007)
                    return ToolTipDisplayStyle.Office2007;
                else

				    return base.DefaultToolTipDisplayStyle;
			}
		}

        #endregion // DefaultToolTipDisplayStyle
				
		#region InitAppearance

        /// <summary>
        /// Called before draw or other resolution of appearance attributes.
        /// </summary>
		/// <param name="appearance">The appearance that needs to be initialized</param>
		/// <param name="requestedProps">There are the only properties that need to be resolved</param>
        protected override void InitAppearance( ref AppearanceData appearance, ref AppearancePropFlags requestedProps )
		{
            // Without a manager the appearance is left as it was passed in.
            if (this.ToolbarsManager == null)
                return;

            // The manager fills in only the properties flagged in requestedProps, using this dock
            // area as the context.
            this.ToolbarsManager.ResolveDockAreaAppearance(this.ultraToolbarsDockArea, ref appearance, ref requestedProps);

		}

        #endregion // InitAppearance

        #region OnAfterDraw
		/// <summary>
        /// Called by the system after all element drawing has been completed.
		/// </summary>
		/// <param name="drawParams"><see cref="UIElementDrawParams"/> object.</param>
		protected override void OnAfterDraw( ref UIElementDrawParams drawParams)
		{
            // draw the tool resize rectangle
			if (this.ToolbarsManager != null && this.ToolbarsManager.Customizing && this.ToolbarsManager.ToolBeingResized != null )
			{
				// The resize rectangle is drawn after all other drawing, so it stays on top of the
				// toolbars. It is drawn only while customizing and while a tool is being resized.
				this.ToolbarsManager.OnDrawToolResizeRect( this.Control, ref drawParams );
			}
		}
		#endregion // OnAfterDraw
	
        #region OnCaptureAborted

        /// <summary>
        /// Called when element capture is being aborted.
        /// </summary>
        protected override void OnCaptureAborted() 
        {
			// reset the toolbar being dragged
            if ( this.toolbarBeingDragged != null && 
				 this.ToolbarsManager != null &&  
				 this.ToolbarsManager.IsToolbarBeingDragged( this.toolbarBeingDragged ) )
				this.ToolbarsManager.OnDragToolbarEnd( );

            // Cleared in every case, even when the manager no longer reports this toolbar as
            // dragged, so a later mouse move cannot resume a stale drag.
            this.toolbarBeingDragged = null;

			// stop both customization operations
			if ( this.ToolbarsManager != null && this.ToolbarsManager.Customizing )
			{
				// A tool drag and a tool resize are ended independently, since either or both may
				// be in progress when capture is lost.
				if ( this.ToolbarsManager.ToolBeingDragged != null )
					this.ToolbarsManager.OnDragToolEnd();

				if ( this.ToolbarsManager.ToolBeingResized != null )
					this.ToolbarsManager.OnResizeToolEnd();
			}

            // The base handling runs only after the drag and customize state above have been
            // reset.
            base.OnCaptureAborted(); 
        }

        #endregion // OnCaptureAborted

        #region OnMouseEnter

        /// <summary>
        /// Called when the mouse enters the element.
        /// </summary>
        protected override void OnMouseEnter()
		{
            // Without a manager there is nothing to update, and the base OnMouseEnter is skipped
            // as well.
            if (this.ToolbarsManager == null)
                return;

			// While customizing, the menu handling below and the base OnMouseEnter are both
			// skipped.
			if ( this.ToolbarsManager.Customizing ) 
                return;

            // Check if this dock area is floating.
            //
            if ( ultraToolbarsDockArea.DockedPosition			   == DockedPosition.Floating &&
                 ultraToolbarsDockArea.DockRows.Count              == 1 								&&
                 ((DockRow)ultraToolbarsDockArea.DockRows[0]).Toolbars.Count == 1                      )
            {
                // The check above limits this to a floating area holding exactly one row with one
                // toolbar. That toolbar's root toolbars are searched for an open quick customize
                // menu, and a pending close-up of that menu's agent is cancelled, so the menu is
                // not closed as the mouse re-enters the floating window.
                UltraToolbar toolbar = ((DockRow)ultraToolbarsDockArea.DockRows[0]).Toolbars[0] as UltraToolbar;

                if ( toolbar != null && toolbar.RootToolbars != null )
                {
                    foreach ( UltraToolbarBase rootToolbar in toolbar.RootToolbars )
                    {
                        if ( rootToolbar != null && rootToolbar.QuickCustomizeTool != null && rootToolbar.QuickCustomizeTool.IsOpen )
                        {
                            this.ToolbarsManager.DropdownCloseupManager.CancelPendingCloseup( rootToolbar.QuickCustomizeTool.MenuAgent );
                            // Only the first open quick customize menu found is handled.
                            break;
                        }
                    }
                }
            }

			// The base runs in every case that passes the manager and customizing checks.
			base.OnMouseEnter();
		}

        #endregion // OnMouseEnter

        #region OnMouseMove
		/// <summary>
        /// Called when the mouse has moved while in our bounds.
		/// </summary>
		/// <param name="e"><see cref="MouseEventArgs"/> instance</param>
		protected override void OnMouseMove ( MouseEventArgs e ) 
		{
			// if the toolbar is being dragged.
			//check if we are floating in the toolbars manager
			//if so then move it
			if ( this.toolbarBeingDragged != null && 
				 this.ToolbarsManager != null &&  
				 this.ToolbarsManager.IsToolbarBeingDragged( this.toolbarBeingDragged ) )
			{
				// move the toolbar while the mouse capture is in effect
				//
                if (this.ControlElement.ElementWithMouseCapture == this )
                    this.ToolbarsManager.OnDragToolbarMove( );
				
				// otherwise exit the drag loop
				else
					this.ToolbarsManager.OnDragToolbarEnd( );
			}
			else
				this.toolbarBeingDragged = null;
		}
        #endregion // OnMouseMove

        #region OnMouseUp
		/// <summary>
        /// Called when a mouse button is released with the mouse positioned over the element.
		/// </summary>
		/// <param name="e"><see cref="MouseEventArgs"/> instance</param>
		protected override bool OnMouseUp( MouseEventArgs e ) 
		{
			// if the toolbar is being dragged.
			//check if we are floating in the toolbars manager
			//if so then end the drag loop
			if ( this.toolbarBeingDragged != null && 
				 this.ToolbarsManager != null &&  
				 this.ToolbarsManager.IsToolbarBeingDragged( this.toolbarBeingDragged ) )
                 this.ToolbarsManager.OnDragToolbarEnd( );

            // Cleared after every mouse up, so the next mouse down starts with no drag recorded on
            // this element.
            this.toolbarBeingDragged = null;

			// The base result is returned whether or not a drag was ended.
			return base.OnMouseUp( e );
		}
        #endregion // OnMouseUp

        #region OnPreMouseDown
        /// <summary>
        /// Called before a mousedown message is sent to the element.
        /// </summary>
        /// <param name="msgInfo">The mouse message info</param>
        protected override bool OnPreMouseDown(ref MouseMessageInfo msgInfo)
        {
            // In design mode the manager's component is selected in the designer before any button
            // handling, for both left and right clicks.
            if (this.ToolbarsManager.IsDesignMode)
                this.ToolbarsManager.EnsureComponentIsSelectedInDesigner();

            // Only the right button is handled here; every other press goes to the base at the
            // end.
            MouseButtons mouseButtons = msgInfo.Buttons;
			
			// Bitwise test, so a right press combined with other buttons still qualifies.
			if ( (mouseButtons & MouseButtons.Right) == MouseButtons.Right )
			{
				// While customizing, a right click opens the customize dialog's toolbar list
				// instead of the toolbar popup, but only if the dialog allows that list.
				if ( this.ToolbarsManager.Customizing && this.ToolbarsManager.CustomizeDialog.ShouldDisplayToolbarList )
				{
					// msgInfo carries client coordinates of this element's control; the dialog
					// needs screen coordinates.
					Point pt = new Point( msgInfo.X, msgInfo.Y );
					Point ptScreen = this.Control.PointToScreen( pt );

					this.ToolbarsManager.CustomizeDialog.DisplayToolbarList( ptScreen );
 					// Returning true here skips the base mouse-down handling.
 					return true;
				}
                else if (!this.ToolbarsManager.Customizing && ! this.ToolbarsManager.IsDesignMode && this.ToolbarsManager.Enabled)
                {
                    // The popup is offered only outside customizing and design mode, and only when
                    // the manager is enabled.
                    Point pt = new Point(msgInfo.X, msgInfo.Y);
                    // The hit-test uses the BeginDrag input type. The tool under the point, if
                    // any, comes from the hit element's context and is what the popup is built
                    // for.
                    UIElement element = this.ElementFromPoint(pt, false, UIElementInputType.BeginDrag);
                    ToolBase toolBeingDragged = null == element ? null : element.GetContext(typeof(ToolBase)) as ToolBase;

                    // If the tool being dragged is a Quick Access Toolbar Customize Tool then ignore 
                    // it as a possible drag.
                    //
                    if (toolBeingDragged is QatQuickCustomizeTool)
                    {
                        // A QAT quick customize tool whose toolbar has not had tools bumped
                        // returns false at once: no popup appears and the base is not called.
                        QatQuickCustomizeTool qatCustomizeTool = (QatQuickCustomizeTool)toolBeingDragged;

                        // if the tools have not been bumped then there is nothing to customize
                        //
                        if (qatCustomizeTool.Toolbar != null && !qatCustomizeTool.Toolbar.ToolsHaveBeenBumped)
                            return false;
                    }

                    // The popup appears over a tool, or anywhere when the dock area does not limit
                    // the list to tools. The rules below override this result in order, so a later
                    // one wins. For example, over empty space with OnlyShowToolbarListForTools
                    // set, showMenu starts false, but a ribbon menu agent turns it true; a caption
                    // button would then turn it back to false.
                    bool showMenu = null != toolBeingDragged || ! this.ultraToolbarsDockArea.OnlyShowToolbarListForTools;

                    // Always show the menu within ribbon menus
                    //
                    if (this.ultraToolbarsDockArea.OwningMenuAgent != null && 
                        this.ultraToolbarsDockArea.OwningMenuAgent is RibbonMenuAgentBase)
                    {
                        // Inside ribbon menus the popup is shown even over empty space.
                        showMenu = true;
                    }

                    // Don't show it when the tool is in edit mode
                    //
                    if (toolBeingDragged != null && toolBeingDragged.IsToolInEditMode)
                        showMenu = false;

                    // Don't show the menu if we're over a caption button.
                    //
                    if (element != null && null != element.GetAncestor(typeof(RibbonCaptionButtonUIElement)))
                        showMenu = false;

                    // Don't show the menu for mdi parent tools
                    //
                    if (element != null)
                    {
                        // The toolbar owning the hit element is read from its context. The MDI
                        // parent main menu bar never gets the popup.
                        UltraToolbarBase eToolbar = element.GetContext(typeof(UltraToolbarBase)) as UltraToolbarBase;

                        if (eToolbar is MdiParentMainMenuBar)
                            showMenu = false;
                    }

					// When showMenu is false, the right click falls through to the base handling
					// at the end.
					if (showMenu)
                    {
                        // If we didn't get a tool from the element get the group.
                        //
					    if (toolBeingDragged == null && element != null)
                        {
                            // With no tool under the point, a ribbon group is looked for, first
                            // through a group caption area ancestor and then through a group
                            // button ancestor.
                            RibbonGroupCaptionAreaUIElement captionElem = element.GetAncestor(typeof(RibbonGroupCaptionAreaUIElement)) as RibbonGroupCaptionAreaUIElement;
                            RibbonGroup group = (captionElem != null) ? captionElem.Group : null;

                            // The group button lookup runs only when the caption lookup found no
                            // group.
                            if (group == null)
                            {
                                RibbonGroupButtonUIElement groupButtonElem = element.GetAncestor(typeof(RibbonGroupButtonUIElement)) as RibbonGroupButtonUIElement;
                                group = (groupButtonElem != null) ? groupButtonElem.Group : null;
                            }

                            // A group without an owning popup tool supplies its own root popup
                            // tool. A group that has one uses its underlying group's root popup
                            // tool, if that exists. If neither applies, the popup is shown with a
                            // null tool.
                            if (group != null  && null == group.OwningPopupTool)
                                toolBeingDragged = group.GetRootPopupTool();
                            else if (null != group && null != group.UnderlyingGroup)
                                toolBeingDragged = group.UnderlyingGroup.GetRootPopupTool();
                        }
					
                        // pt is converted from the control's client coordinates to screen
                        // coordinates for the popup position.
                        this.ToolbarsManager.ShowToolbarListPopup(this.Control.PointToScreen(pt), toolBeingDragged, this.Control);
					// The click is consumed here, so the base mouse-down handling is skipped.
					return true;
                }
				}
			}

            // Reached for non-right clicks and for right clicks that showed nothing.
            return base.OnPreMouseDown(ref msgInfo);
        }
        #endregion // OnPreMouseDown
        
        #region UIRole
        /// <summary>
        /// Returns the UI role for this element
        /// </summary>
        public override Infragistics.Win.AppStyling.UIRole UIRole
        {
            get
            {
                // Taken from the dock area, so the element and its dock area share the same app
                // styling role.
                if (this.ultraToolbarsDockArea != null)
                    return this.ultraToolbarsDockArea.UIRole;
                else
                    return null;
            }
        }
        #endregion //UIRole

        #region PositionChildElements

        /// <summary>
        /// Allows the element to lay out and position its child elements.
        /// </summary>
        protected override void PositionChildElements()
        {
            // if the dockarea is for a floating row then we will not delegate
            // layout to the toolsmanager
            //
            if (ultraToolbarsDockArea.DockedPosition == DockedPosition.Floating)
            {
                // A floating dock area gets a separate layout and skips all docked layout below,
                // including resize borders and designer buttons.
                this.PositionChildElementsFloating();
                return;
            }

			// One rectangle is reused for every toolbar; each toolbar resets all four of its
			// fields before use.
			Rectangle rect = new Rectangle( 0, 0, 0, 0 );

			// clear the child element collection without forcing it to 
			// regenerate itself
			UIElementsCollection childElements = this.ChildElements;
			// The old children are kept in the local list so ExtractExistingElement can reuse
			// them. Each later ChildElements.Add then starts a fresh collection, so only elements
			// added in this pass remain children.
			this.childElementsCollection = null;

			// get the dock area's dimensions
			Rectangle rectDockArea  = RectInsideBorders;
			// rectDockArea is the content area. Each section below either cuts borders off it or
			// stacks content into it, shrinking it for the sections that follow.
			UltraToolbarsManager ultraToolbarsManager = this.ToolbarsManager;

			// Use the main manager. MDI parent tools are parented to the main manager and should
			// use the rounded form parameters of the main manager.
			// 
			// --------------------------------------------------------------------------------------
			UltraToolbarsManager mainManager = null != ultraToolbarsManager ? ultraToolbarsManager.MdiParentManagerInternal : null;
			// MDI parent tools use the main manager's rounded-form settings. Without an MDI parent
			// manager, this dock area's own manager is used.
			if ( null == mainManager )
				mainManager = ultraToolbarsManager;
			// --------------------------------------------------------------------------------------

			bool containsResizingArea = false;
			// Resize borders are built only on a rounded form, and only for a dock area that
			// contains a resizing area.
			if ( null != mainManager && mainManager.IsFormRounded && this.ultraToolbarsDockArea.ContainsResizingArea )
			{
				// This flag later forces the ribbon and menu bar section and the final adding of
				// resize elements.
				containsResizingArea = true;

				// Corner resize elements are 8 by 8, while side strips use the manager's
				// RoundedFormBorderWidth.
				int resizeAreaWidth = 8;

				// The dock area at index 1 of GetDockAreas() is compared with the border width.
				// When its height equals the border width it holds no rows, and this decides
				// whether corners and side strips are added.
				UltraToolbarsDockArea resizingDockArea = ToolbarsManager.GetDockAreas()[1];

				// Each case fills fixed slots of resizeAreas: slot 0 is the main edge, slots 1 and
				// 2 are extra sides or a lower corner, and slots 3 and 4 are the corners of top
				// and bottom areas.
				DockedPosition dockedPosition = this.ultraToolbarsDockArea.DockedPosition;

				switch ( dockedPosition )
				{
					// Slot 0 is a full-height strip on the left edge, and the content area then
					// moves right by the border width.
					case DockedPosition.Left:
                    {
						int borderWidth = ToolbarsManager.RoundedFormBorderWidth;

						// Arguments are slot index, Windows hit-test code and rectangle.
						InitBorderElement( 0, NativeWindowMessages.HTLEFT, new Rectangle( rectDockArea.X, rectDockArea.Y, borderWidth, rectDockArea.Height ) );

						// Create a bottom corner if the neighbouring dockarea has no rows.
						//
						if ( null != resizingDockArea && resizingDockArea.IsOutermostDockArea && 
							resizingDockArea.Size.Height == borderWidth )
						{
							// The corner reaches below this dock area by the border width. For
							// example, with Bottom 500 and border width 4 it spans Y 496 to 504,
							// overlapping the neighbouring area that has no rows.
							InitBorderElement( 1, NativeWindowMessages.HTBOTTOMLEFT, 
								new Rectangle( rectDockArea.X, rectDockArea.Bottom + borderWidth - resizeAreaWidth, resizeAreaWidth, resizeAreaWidth ) );
						}

						// X moves and Width shrinks by the same amount, so the right edge stays
						// where it was.
						rectDockArea.X += borderWidth;
						rectDockArea.Width -= borderWidth;
						break;
                    }
					// Slot 0 is a full-height strip on the right edge; only Width shrinks, because
					// X stays at the left.
					case DockedPosition.Right:
                    {
						int borderWidth = ToolbarsManager.RoundedFormBorderWidth;

						InitBorderElement( 0, NativeWindowMessages.HTRIGHT, new Rectangle( rectDockArea.Right - borderWidth, rectDockArea.Y, borderWidth, rectDockArea.Height ) );

						if ( null != resizingDockArea && resizingDockArea.IsOutermostDockArea && 
							resizingDockArea.Size.Height == borderWidth )
						{
							// Same downward overlap as the left corner, aligned to the right edge.
							InitBorderElement( 1, NativeWindowMessages.HTBOTTOMRIGHT, 
								new Rectangle( rectDockArea.Right - resizeAreaWidth, rectDockArea.Bottom + borderWidth - resizeAreaWidth, resizeAreaWidth, resizeAreaWidth ) );
						}

						rectDockArea.Width -= borderWidth;
						break;
                    }
					// Top and bottom share one case: slot 0 is the full-width edge strip and slots
					// 3 and 4 are its two corners.
					case DockedPosition.Top:
					case DockedPosition.Bottom:
                    {
						int borderWidth = ToolbarsManager.RoundedFormBorderWidth;

						if ( DockedPosition.Top == this.ultraToolbarsDockArea.DockedPosition )
						{
							InitBorderElement( 0, NativeWindowMessages.HTTOP, new Rectangle( rectDockArea.X, rectDockArea.Top, rectDockArea.Width, borderWidth ) );

							// The top-left corner uses the same 8 by 8 size as every other corner.
							int metrics = resizeAreaWidth;
							InitBorderElement( 3, NativeWindowMessages.HTTOPLEFT, new Rectangle( rectDockArea.X, rectDockArea.Y, metrics, metrics ) );
							InitBorderElement( 4, NativeWindowMessages.HTTOPRIGHT, new Rectangle( rectDockArea.Right - resizeAreaWidth, rectDockArea.Y, resizeAreaWidth, resizeAreaWidth ) );
						}
						else
						{
							// For the bottom area the strip and corners hug the bottom edge
							// instead of the top.
							InitBorderElement( 0, NativeWindowMessages.HTBOTTOM, new Rectangle( rectDockArea.X, rectDockArea.Bottom - borderWidth, rectDockArea.Width, borderWidth ) );

							InitBorderElement( 3, NativeWindowMessages.HTBOTTOMLEFT, new Rectangle( rectDockArea.X, rectDockArea.Bottom - resizeAreaWidth, resizeAreaWidth, resizeAreaWidth ) );
							InitBorderElement( 4, NativeWindowMessages.HTBOTTOMRIGHT, new Rectangle( rectDockArea.Right - resizeAreaWidth, rectDockArea.Bottom - resizeAreaWidth, resizeAreaWidth, resizeAreaWidth ) );
						}

						// Add the side borders for the top dockarea or when the neighbouring
						// dockarea has rows.
						//
						if ( DockedPosition.Top == this.ultraToolbarsDockArea.DockedPosition || resizingDockArea.Size.Height > borderWidth)
						{
							// Side strips in slots 1 and 2 always exist for the top area. For the
							// bottom area they exist only when the dock area at index 1 is taller
							// than one border width.
							InitBorderElement( 1, NativeWindowMessages.HTLEFT, new Rectangle( rectDockArea.X, rectDockArea.Y, borderWidth, rectDockArea.Height ) );
							InitBorderElement( 2, NativeWindowMessages.HTRIGHT, new Rectangle( rectDockArea.Right - borderWidth, rectDockArea.Y, borderWidth, rectDockArea.Height ) );
						}

						// Both sides are cut even when the side strips were not added. For
						// example, width 800 and border 4 give X + 4 and width 792.
						rectDockArea.Width -= borderWidth * 2;
						rectDockArea.X += borderWidth;

						// Only the bottom area loses height for its edge strip. The top area keeps
						// its height, and the ribbon below is stacked from the top of the content
						// rect.
						if ( DockedPosition.Bottom == ultraToolbarsDockArea.DockedPosition )
							rectDockArea.Height -= borderWidth;
						break;
                    }
				}
			}

            // This section runs when a resize area exists or when a visible ribbon is present.
            // Both the ribbon and the MDI menu bar are stacked from the top of the content rect.
            if ( containsResizingArea || null != ultraToolbarsManager && ultraToolbarsManager.HasRibbon && ultraToolbarsManager.Ribbon.VisibleResolved )
            {
                // The ribbon area is placed only in the top dock area.
                if ( DockedPosition.Top == this.ultraToolbarsDockArea.DockedPosition )
                {
                    {
                        // An existing ribbon area is reused when one is found, so its state
                        // carries over between layouts.
                        RibbonAreaUIElement ribbonArea = ExtractExistingElement( childElements, typeof( RibbonAreaUIElement ), true ) as RibbonAreaUIElement;

                        if ( null == ribbonArea )
                            ribbonArea = new RibbonAreaUIElement( this );

                        // The ribbon area spans the whole width inside the borders of this element.
                        // 
                        Rectangle ribbonRect = rectDockArea;
                        // The ribbon spans the full inner width, ignoring the side border cuts
                        // made above, while its top edge still follows the content rect.
                        Rectangle parentRect = this.RectInsideBorders;
                        ribbonRect.X = parentRect.X;
                        ribbonRect.Width = parentRect.Width;
                        // The ribbon never exceeds its metric height. For example, a content
                        // height of 40 with a ribbon height of 140 gives 40.
                        ribbonRect.Height = Math.Min( ribbonRect.Height, ultraToolbarsManager.Ribbon.Metrics.RibbonHeight );

                        ribbonArea.Rect = ribbonRect;

                        this.ChildElements.Add(ribbonArea);
                        // Content below starts after the ribbon, so the menu bar and toolbars
                        // stack under it.
                        rectDockArea.Y += ribbonRect.Height;
                        rectDockArea.Height -= ribbonRect.Height;
                    }
                }

                // The MDI parent menu bar sits under the ribbon. Its element is looked up with the
                // bar as context, so only an element bound to that bar is reused.
                if ( this.ultraToolbarsDockArea.IsMdiParentMenuBarInDockArea )
                {
                    // now add the MDI parent menubar
                    // 
                    MdiParentMainMenuBar mdiParentMenuBar = this.ultraToolbarsDockArea.ToolbarsManager.MdiParentMainMenuBar;
                    ToolbarUIElement menuBarElement = ExtractExistingElement(childElements, typeof(ToolbarUIElement), true, mdiParentMenuBar) as ToolbarUIElement;

                    if (null == menuBarElement)
                        menuBarElement = new ToolbarUIElement(this, mdiParentMenuBar, ultraToolbarsDockArea);

                    Rectangle menuBarRect = rectDockArea;

                    // Capped by both the remaining space and the bar's own height.
                    menuBarRect.Height = Math.Min(menuBarRect.Height, mdiParentMenuBar.Height);

                    menuBarElement.Rect = menuBarRect;

                    this.ChildElements.Add(menuBarElement);
                    rectDockArea.Y += menuBarRect.Height;
                    rectDockArea.Height -= menuBarRect.Height;
                }
            }

            // offset is the running row edge along the docking axis. It grows from the top or left
            // edge for Top and Left, and shrinks from the bottom or right edge for Bottom and
            // Right.
            int offset;

            switch (this.ultraToolbarsDockArea.DockedPosition)
            {
                case DockedPosition.Right: offset = rectDockArea.Right; break;
                case DockedPosition.Left: offset = rectDockArea.Left; break;
                case DockedPosition.Bottom: offset = rectDockArea.Bottom; break;
                case DockedPosition.Top:
                default: offset = rectDockArea.Top; break;
            }

            // loop through the toolbars in each row
            //
            foreach (object row in this.ultraToolbarsDockArea.DockRows)
            {
                // Every row is read as a DockRow; each row's toolbars are placed from its cached
                // layout, not measured here.
                DockRow currentRow = row as DockRow;

                // With MSColors set, the gap between rows is half the row padding, rounded up. For
                // example, padding 5 gives 3 instead of 5.
                int rowPadding = null != ToolbarsManager.MSColors ? (currentRow.Padding + 1) / 2 : currentRow.Padding;

                // A row whose cached logical height is 0 gets no elements and does not move
                // offset.
                int toolbarLogicalHeight = currentRow.CachedLogicalHeight;

                if (toolbarLogicalHeight != 0)
                {
                    // Cached positions run parallel to Toolbars. X is the position along the row,
                    // Width the length, Height the thickness, and Y the line within the row.
                    Rectangle[] cachedToolbarPositions = currentRow.CachedToolbarPositions;

                    // Set per visible toolbar, so it reflects the toolbar currently being placed.
                    bool toolbarRowIsDistributed = false;

                    for (int i = 0; i < currentRow.Toolbars.Count; i++)
                    {
                        // Overwritten for each toolbar, so after the loop it holds the last
                        // toolbar's thickness. That value advances offset past the row.
                        toolbarLogicalHeight = cachedToolbarPositions[i].Height;
                        UltraToolbarBase toolbar = currentRow.Toolbars[i] as UltraToolbarBase;

                        // Hidden toolbars get no element and contribute nothing to offset.
                        if (toolbar.VisibleResolved)
                        {
                            toolbarRowIsDistributed = toolbar.ToolsHaveBeenBumped;
                            // A toolbar stretches to the row's far end when its tools were bumped,
                            // it ends its line, and it does not fill the row. It ends its line
                            // when it is last or the next toolbar's cached Y differs. For example,
                            // with cached Y values 0, 0, 22, the toolbar at index 1 ends a line
                            // and index 0 does not.
                            bool toolbarIsDistributed = toolbarRowIsDistributed && (i == currentRow.Toolbars.Count - 1 || cachedToolbarPositions[i].Y != cachedToolbarPositions[i + 1].Y) && !toolbar.FillEntireRowResolved;

                            // Task pane toolbars and ordinary toolbars use different element
                            // types; each branch reuses any old element of its type.
                            UIElement toolbarElement;
                            if (toolbar is UltraTaskPaneToolbar)
                            {
                                // The element is extracted without a context, so any old element
                                // of that type may be reused. InitializeElement then rebinds it to
                                // this toolbar.
                                toolbarElement = (TaskPaneToolbarUIElement)ExtractExistingElement(childElements, typeof(TaskPaneToolbarUIElement), true);

                                if (null == toolbarElement)
                                    toolbarElement = new TaskPaneToolbarUIElement(this, toolbar as UltraTaskPaneToolbar, ultraToolbarsDockArea);
                                else
                                    ((TaskPaneToolbarUIElement)toolbarElement).InitializeElement(toolbar as UltraTaskPaneToolbar);
                            }
                            else
                            {
                                // Same reuse as above for ordinary toolbars.
                                toolbarElement = (ToolbarUIElement)ExtractExistingElement(childElements, typeof(ToolbarUIElement), true);

                                if (null == toolbarElement)
                                    toolbarElement = new ToolbarUIElement(this, toolbar, ultraToolbarsDockArea);
                                else
                                    ((ToolbarUIElement)toolbarElement).InitializeElement(toolbar);
                            }

                            // Start the toolbar offset at the cached offset rect and then add the
                            // stored offset to it.
                            //
                            int startOffset;
                            // startOffset is the toolbar's start along the row, and offsetResolved
                            // is its length.
                            int offsetResolved;

                            // Vertical areas run rows along Y, horizontal areas along X.
                            if (this.IsVertical)
                            {
                                startOffset = rectDockArea.Y;
                            }
                            else
                            {
                                startOffset = rectDockArea.X;
                            }

                            // A toolbar that fills the row ignores its cached X and width, and
                            // takes the whole content length from the content origin.
                            if (toolbar.FillEntireRowResolved)
                            {
                                if (this.IsVertical)
                                    offsetResolved = rectDockArea.Height;
                                else
                                    offsetResolved = rectDockArea.Width;
                            }
                            else
                            {
                                // Otherwise the cached X is relative to the content origin. For
                                // example, content X 4, cached X 100 and width 150 give start 104
                                // and length 150.
                                startOffset += cachedToolbarPositions[i].X;
                                offsetResolved = cachedToolbarPositions[i].Width;
                            }

                            // In vertical areas thickness becomes the width and length becomes the
                            // height; horizontal areas swap these.
                            if (IsVertical)
                            {
                                rect.Width = toolbarLogicalHeight;
                                rect.Height = offsetResolved;

                                if (toolbarIsDistributed)
                                {
                                    // A stretched toolbar runs to the content bottom. For example,
                                    // Bottom 600 and start 350 give height 250.
                                    rect.Height = rectDockArea.Bottom - startOffset;
                                }
                            }
                            else
                            {
                                rect.Width = offsetResolved;
                                rect.Height = toolbarLogicalHeight;

                                if (toolbarIsDistributed)
                                {
                                    // A stretched horizontal toolbar runs to the content's right
                                    // edge.
                                    rect.Width = rectDockArea.Right - startOffset;
                                }
                            }

                            // we determine the offset for the toolbar using the complete
                            // rect for the row 
                            //
                            int currentToolbarRowPadding = i < currentRow.Toolbars.Count - 1 ? cachedToolbarPositions[i + 1].Y - cachedToolbarPositions[i].Y : 0;
                            currentToolbarRowPadding = 0 != currentToolbarRowPadding ? currentToolbarRowPadding : 0;

                            // currentToolbarRowPadding is the cached Y gap to the next toolbar. It
                            // is non-zero only when the next toolbar wraps to a new line in the
                            // same row, and 0 for the last toolbar. Moving offset by it puts
                            // wrapped toolbars on a further line.
                            switch (this.ultraToolbarsDockArea.DockedPosition)
                            {
                                case DockedPosition.Right:
                                    // Right areas grow leftward: X is offset minus thickness minus
                                    // half the padding, rounded down. For example, offset 800,
                                    // thickness 24 and padding 5 give X 774.
                                    rect.X = offset - (toolbarLogicalHeight + currentRow.Padding / 2);
                                    rect.Y = startOffset;
                                    offset -= currentToolbarRowPadding;
                                    break;
                                case DockedPosition.Left:
                                    // Left areas grow rightward with half the padding, rounded up,
                                    // as the leading gap. For example, offset 0 and padding 5 give
                                    // X 3.
                                    rect.X = offset + (currentRow.Padding + 1) / 2;
                                    rect.Y = startOffset;
                                    offset += currentToolbarRowPadding;
                                    break;
                                case DockedPosition.Bottom:
                                    rect.X = startOffset;
                                    // Bottom areas grow upward. rect.Height here is the toolbar's
                                    // thickness, because the area is horizontal.
                                    rect.Y = offset - (currentRow.Padding / 2 + rect.Height);
                                    offset -= currentToolbarRowPadding;
                                    break;
                                case DockedPosition.Top:
                                default:
                                    rect.X = startOffset;
                                    // Top areas grow downward with the same rounded-up half
                                    // padding as Left.
                                    rect.Y = offset + (currentRow.Padding + 1) / 2;
                                    offset += currentToolbarRowPadding;
                                    break;
                            }

                            // The rect is set before the element is added.
                            toolbarElement.Rect = rect;

                            this.ChildElements.Add(toolbarElement);
                        }
                    }

                    // After a row, offset moves past the last toolbar's thickness plus the row
                    // padding. For example, in a Top area with offset 0, thickness 26 and padding
                    // 4 without MSColors, the next row starts at 30.
                    switch (this.ultraToolbarsDockArea.DockedPosition)
                    {
                        case DockedPosition.Right: offset -= toolbarLogicalHeight + rowPadding; break;
                        case DockedPosition.Left: offset += toolbarLogicalHeight + rowPadding; break;
                        case DockedPosition.Bottom: offset -= toolbarLogicalHeight + rowPadding; break;
                        case DockedPosition.Top:
                        default:
                            offset += toolbarLogicalHeight + rowPadding;
                            break;
                    }
                }
            }

            // Designer buttons are laid left to right along the bottom of whatever content rect
            // remains after the ribbon and menu bar.
            if (this.ultraToolbarsDockArea.DisplayDesignerButtons)
            {
                Rectangle rectProposed = rectDockArea;

                // There are three slots. The new toolbar button is always created. The ribbon
                // toggle needs Office2007 view style support. The compatibility toggle also needs
                // the ribbon to be visible. A skipped slot leaves element null and takes no space.
                for (int i = 0; i < 3; i++)
                {
                    string caption = null;
                    Size size = Size.Empty;
                    Infragistics.Win.ImageAndTextButtonExUIElement element = null;

                    if (i == 0)
                    {
                        // first display the new toolbar button
                        //
                        element = ExtractExistingElement( childElements, typeof( NewToolbarButtonUIElement ), true ) as NewToolbarButtonUIElement;

                        if ( null == element )
                            element = new NewToolbarButtonUIElement( this );

                        // Captions come from the resource strings through SR.GetString.
                        caption = SR.GetString( "NewToolbarButtonCaption" );

                        // save the width
                        //
                        size = ultraToolbarsManager.NewToolbarButtonSize;
                    }
                    else if (i == 1)
                    {
                        // now supplement with the Ribbon Toggle button
                        //

                        if (ultraToolbarsManager.SupportsOffice2007ViewStyle)
                        {
                            element = ExtractExistingElement(childElements, typeof(ShowRibbonButtonUIElement), true) as ShowRibbonButtonUIElement;

                            if (null == element)
                                element = new ShowRibbonButtonUIElement(this);

                            // The caption names the action: show when the ribbon is hidden, hide
                            // when it is visible.
                            if (!ultraToolbarsManager.Ribbon.Visible)
                                caption = SR.GetString("ShowRibbonButtonCaption");
                            else
                                caption = SR.GetString("HideRibbonButtonCaption");

                            // Each button's size comes from the manager, and the layout uses it
                            // unchanged.
                            size = ultraToolbarsManager.ShowRibbonButtonSize;
                        }
                    }
                    else if (i == 2)
                    {
                        //supplement with the Office 2007 UI Compatibility toggle button

                        if (ultraToolbarsManager.Ribbon.Visible && ultraToolbarsManager.SupportsOffice2007ViewStyle)
                        {
                            element = ExtractExistingElement(childElements, typeof(Office2007UICompatibilityButtonUIElement), true) as Office2007UICompatibilityButtonUIElement;

                            if (null == element)
                                element = new Office2007UICompatibilityButtonUIElement(this);

                            // The caption names the action that toggles the manager's current
                            // compatibility setting.
                            if (!ultraToolbarsManager.Office2007UICompatibility)
                                caption = SR.GetString("EnableOffice2007UICompatibility");
                            else
                                caption = SR.GetString("DisableOffice2007UICompatibility");

                            size = ultraToolbarsManager.ToggleOffice2007CompatibilityButtonSize;
                        }
                    }

                    // don't init the element if we didn't create one
                    //
                    if (null != element)
                    {
                        // All three buttons share the same command-button style and centred text
                        // alignment.
                        element.ImageAndTextElement.Text = caption;
                        element.Style = UIElementButtonStyle.WindowsXPCommandButton;
                        element.ImageAndTextElement.UseTextPlacement = false;
                        element.ImageAndTextElement.TextHAlign = Infragistics.Win.HAlign.Center;
                        element.ImageAndTextElement.TextVAlign = Infragistics.Win.VAlign.Middle;
                        element.ImageAndTextElement.ImageHAlign = Infragistics.Win.HAlign.Left;
                        element.ImageAndTextElement.ImageVAlign = Infragistics.Win.VAlign.Middle;

                        // position the element
                        //
                        Rectangle elementRect = new Rectangle(rectProposed.X + 4,
                            rectProposed.Bottom - size.Height,
                            size.Width,
                            size.Height);

                        // update the proposed rect
                        //
                        rectProposed.X += size.Width + 4;
                        // Buttons sit 4 pixels apart and are bottom-aligned. For example, proposed
                        // X 10, Bottom 60 and size 100 by 23 give a rect at (14, 37); the next
                        // button's proposed X is then 114.
                        rectProposed.Width -= size.Width + 4;

                        // The mouse-entered flag is OR'd into the button state on every layout
                        // pass, independent of the mouse position.
                        element.ButtonState |= UIElementButtonState.MouseEnteredElement;
                        element.Rect = elementRect;

                        this.ChildElements.Add(element);
                    }
                }
            }

			// Resize areas (the rounded form border) are implemented as UI elements.
			//
			if ( containsResizingArea || null != mainManager && mainManager.IsFormRounded )
			{
				// Resize elements are added after all other children. Slots filled in an earlier
				// pass stay in the array and are added again even if this pass did not
				// reinitialize them.
				if ( ultraToolbarsDockArea.ContainsResizingArea )
				{
					for ( int i = 0; i < resizeAreas.Length; i++ )
					{
						// Empty slots are skipped. For example, a Left area fills only slots 0 and
						// 1.
						if ( null != resizeAreas[i] )
							this.ChildElements.Add( resizeAreas[i] );
					}
				}
			}
        }
        #endregion // PositionChildElements
        
        #region PositionChildElementsFloating
        /// <summary>
        /// called by the system to position the child elements of a floating dockarea
        /// </summary>
        protected void PositionChildElementsFloating()
        {
            // clear the child element collection without forcing it to 
            // regenerate itself
            UIElementsCollection childElements = this.ChildElements;
            // Same reuse of old children as in the docked layout.
            this.childElementsCollection = null;
            
            // A ribbon tab menu shows a single tab page element for the ribbon's selected tab,
            // filling the inner rect. Nothing else is added.
            if (ultraToolbarsDockArea.OwningMenuAgent is RibbonTabMenuAgent)
            {
                RibbonTabMenuAgent ribbonMenu = ultraToolbarsDockArea.OwningMenuAgent as RibbonTabMenuAgent;

                // Reused when an old tab page element exists; Initialize rebinds it to the current
                // selected tab.
                RibbonTabPageUIElement tabElement = (RibbonTabPageUIElement)ExtractExistingElement( childElements, typeof( RibbonTabPageUIElement ), true );

                if ( null == tabElement )
                    tabElement = new RibbonTabPageUIElement( this );

                tabElement.Initialize( ribbonMenu.Ribbon.SelectedTab );
                tabElement.Rect = this.RectInsideBorders;
                this.ChildElements.Add( tabElement );
                return;

            }
           
            // A ribbon group menu shows the tab page of the group's tab. Extraction is keyed by
            // the group, so an old element is reused only for the same group.
            if (ultraToolbarsDockArea.OwningMenuAgent is RibbonGroupMenuAgent)
            {
                RibbonGroupMenuAgent groupMenu = ultraToolbarsDockArea.OwningMenuAgent as RibbonGroupMenuAgent;

                RibbonTabPageUIElement groupTabElement = (RibbonTabPageUIElement)ExtractExistingElement( childElements, typeof( RibbonTabPageUIElement ), true, groupMenu.Group );

                if ( null == groupTabElement )
                    groupTabElement = new RibbonTabPageUIElement( this );

                // Initialize also receives the group menu, which the single-tab case does not
                // pass.
                groupTabElement.Initialize( groupMenu.Group.Tab, groupMenu );
                groupTabElement.Rect = this.RectInsideBorders;
                this.ChildElements.Add( groupTabElement );
                return;
            }
           
            // Obtain the only row in the dockarea. Cast it to a DockRow, and
            // grab the toolbar displayed in this area. 
            //
            DockRow row = ultraToolbarsDockArea.DockRows[0] as DockRow;
            // The floating area is read as its first row's first toolbar. This path expects at
            // least one row holding one toolbar, since index 0 is read directly.
            UltraToolbarBase toolbar = row.Toolbars[0] as UltraToolbarBase;

            // Create a TaskPaneToolbarUIElement if the toolbar is a task pane toolbar.
            //
            UIElement toolbarElement;

            // ----------------------------------------------------------------
            if ( toolbar is UltraTaskPaneToolbar )
            {
                // Old elements are reused by type and then rebound with InitializeElement, as in
                // the docked layout.
                toolbarElement = (TaskPaneToolbarUIElement)ExtractExistingElement( childElements, typeof( TaskPaneToolbarUIElement ), true );

                if ( null == toolbarElement )
                    toolbarElement = new TaskPaneToolbarUIElement( this, toolbar as UltraTaskPaneToolbar, ultraToolbarsDockArea );
                else
                    ((TaskPaneToolbarUIElement)toolbarElement).InitializeElement( toolbar as UltraTaskPaneToolbar );
            }
            else
            {
                toolbarElement = (ToolbarUIElement)ExtractExistingElement( childElements, typeof( ToolbarUIElement ), true );

                if ( null == toolbarElement )
                    toolbarElement = new ToolbarUIElement( this, toolbar, ultraToolbarsDockArea );
                else
                    ((ToolbarUIElement)toolbarElement).InitializeElement( toolbar );
            }
            // ----------------------------------------------------------------
			

            // inflate the rect to account for the border of the dockarea
            // if the toolbar is acting as the caption the we need inflate by +1 only
            // on y since the caption will look bad after the +1/-1
            //
            Rectangle rect = this.RectInsideBorders;

            // A tearaway owner that is a control container shifts the rect 1 pixel right and down,
            // keeping its size. A shown floating caption instead trims 1 pixel from the top and
            // bottom. For example, (0, 0, 200, 30) becomes (0, 1, 200, 28).
            if ( null != toolbar.TearawayToolOwnerInternal && toolbar.TearawayToolOwnerInternal.IsControlContainer )
            {
                rect.Offset(1, 1);
            }
            else if (toolbar.ShowFloatingWindowCaption)
            {
                rect.Inflate(0, -1);
            }
            else
            {
                rect.Inflate(0,0);
            }

            // The single toolbar element is the only child of the floating area.
            toolbarElement.Rect = rect;

            this.ChildElements.Add(toolbarElement);
        }
        #endregion // PositionChildElementsFloating

		#region InitBorderElement

		/// <summary>
		/// Creates the five-slot array lazily on first use. A slot's element is created once, with
		/// the hit-test code passed that time. Later calls for the slot only move it, so a
		/// different hitTestCode on a later call does not reach that element.
		/// </summary>
		private void InitBorderElement( int index, int hitTestCode, Rectangle rect )
		{
			if ( null == resizeAreas )
				resizeAreas = new UltraToolbarsDockAreaResizeUIElement[ 5 ];

			if ( null == resizeAreas[index] )
				resizeAreas[index] = new UltraToolbarsDockAreaResizeUIElement( this, ultraToolbarsDockArea, hitTestCode );

			resizeAreas[index].Rect = rect;
		}
		#endregion // InitBorderElement
	
		#region InvalidateResizeAreas
		/// <summary>
		/// Repaints each existing resize element; it does nothing before any border has been built.
		/// </summary>
		internal void InvalidateResizeAreas()
		{
			if ( null != resizeAreas )
			{
				for ( int i = 0; i < resizeAreas.Length; i++ )
				{
					if ( null != resizeAreas[i] )
						resizeAreas[i].Invalidate();
				}
			}
		}
		#endregion // InvalidateResizeAreas
	
        #region OnDragToolbarBegin
		/// <summary>
		/// Only records the toolbar. OnMouseMove, OnMouseUp and OnCaptureAborted use it afterwards
		/// to drive or end the manager's drag.
		/// </summary>
		internal void OnDragToolbarBegin( UltraToolbar toolbar )
		{
			this.toolbarBeingDragged = toolbar;
		}
		#endregion // OnDragToolbarBegin

		#region TransferToolbarDragCapture

		/// <summary>
		/// Hands an active toolbar drag to another dock area element. It acts only when this
		/// element has a dragged toolbar and holds the control's mouse capture; otherwise, or with
		/// a null target, nothing changes.
		/// </summary>
		internal void TransferToolbarDragCapture( UltraToolbarsDockAreaUIElement dockAreaToReceiveCapture )
		{
            if ( toolbarBeingDragged == null ||
                 this != UltraToolbarsDockAreaUIElement.ControlElementWithMouseCapture )
            {
                return;
            }
            
            if ( dockAreaToReceiveCapture == null )
                return;

            UltraToolbar	toolbar			 = toolbarBeingDragged;
            // Cleared before TerminateCapture. If releasing capture reaches OnCaptureAborted on
            // this element, it finds no toolbar and leaves the manager's drag running.
            toolbarBeingDragged = null;

            this.TerminateCapture ( );

			// The target records the toolbar before it captures the mouse, so its first
			// OnMouseMove under capture continues the same drag.
			dockAreaToReceiveCapture.OnDragToolbarBegin ( toolbar );
            dockAreaToReceiveCapture.CaptureMouseForElement( dockAreaToReceiveCapture );
		}

        #endregion // TransferToolbarDragCapture

		#region IsVertical

        /// <summary>
        /// Indicates whether the dock area is docked on the left or right side.
        /// </summary>
        public bool IsVertical
		{
			// Floating, Top and Bottom all count as horizontal.
			get { return this.ultraToolbarsDockArea.DockedPosition == DockedPosition.Left || this.ultraToolbarsDockArea.DockedPosition == DockedPosition.Right; }
		}
        #endregion // IsVertical
    
        #region ToolbarsManager
        /// <summary>
        /// Returns the toolbars manager of the dock area.
        /// </summary>
        public UltraToolbarsManager ToolbarsManager
        {
            // Read from the dock area on every access, not cached, so it follows the dock area's
            // current manager.
            get { return this.ultraToolbarsDockArea.ToolbarsManager; }
        }
        #endregion //ToolbarsManager

        #region IsPopupArea

        /// <summary>
        /// Fixed at construction; nothing here changes it afterwards.
        /// </summary>
        internal bool IsPopupArea
        {
            get { return this.isPopupArea; }
        }
        #endregion // IsPopupArea
    }
}
