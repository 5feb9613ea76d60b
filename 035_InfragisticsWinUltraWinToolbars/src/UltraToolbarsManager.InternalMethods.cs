using System;
using System.Collections;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Security.Permissions;
using System.Security;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Shared;
using Infragistics.Win.UltraWinToolbars.Design;
using Infragistics.Shared.Serialization;
using Infragistics.Win.Pager;
using System.Configuration;

namespace Infragistics.Win.UltraWinToolbars
{
	#region UltraToolbarsManager Class

	public partial class UltraToolbarsManager : Infragistics.Win.UltraComponentControlManagerBase,
		IUltraLicensedComponent, System.ComponentModel.ISupportInitialize, IToolsCollectionOwner, IExtenderProvider, IMessageFilter, IImageListProvider, IPopupItemProvider, IToolbarsManager, IPersistComponentSettings
	{
        #region Methods (UltraToolbarsManager)

        #region Internal Methods (UltraToolbarsManager)

        #region CloseAllSubmenus


        internal void CloseAllSubmenus( object owner )
		{
			// Owners that are not popups only need the toolbar-level submenus closed. Popup owners
			// are handled by type below, and unknown popup types close nothing.
			if ( !this.OwnerIsPopup( owner ) )
			{
				this.CloseAllOpenToolbarSubmenus( );
				return;
			}

			if ( owner is UltraToolbar )
			{
				((UltraToolbar)owner).CloseOpenSubmenuTools( null );
			}
			else if ( owner is PopupToolBase )
			{
				// If there isn't an existing menu agent then there is nothing to close. So check
				// to see if there is a menu agent created. If not we don't have to do anything.
				// 
				PopupToolBase popupTool = owner as PopupToolBase;
				// Touching MenuAgent could create the agent, so the check avoids creating one only
				// to close it.
				if ( popupTool.IsMenuAgentCreated )
					popupTool.MenuAgent.CloseOpenSubmenuTools( null, false );
			}
            else if (owner is RibbonGroup)
            {
                RibbonGroup group = owner as RibbonGroup;

				// Need to close all submenus when the tab menu agent is open.
				// 
                if (null != group.Ribbon && group.Ribbon.HasTabMenuAgent && group.Ribbon.TabMenuAgent.IsOpen)
                    group.Ribbon.CloseAllOpenSubmenus();
                else
					group.CloseAllOpenSubmenus( null, false );
			}
            else if (owner is ApplicationMenuArea)
            {
                ApplicationMenuArea appMenuArea = owner as ApplicationMenuArea;

                // Same rule as for popup tools: only an existing menu agent is asked to close its
                // submenus.
                if (appMenuArea.ApplicationMenu.IsMenuAgentCreated)
				{
					appMenuArea.ApplicationMenu.MenuAgent.CloseOpenSubmenuTools( null, false );
				}
			}
            else if (owner is ApplicationMenuFooterToolbar)
            {
                ApplicationMenuFooterToolbar footer = owner as ApplicationMenuFooterToolbar;

                if (footer.ApplicationMenu.IsMenuAgentCreated)
				{
					footer.ApplicationMenu.MenuAgent.CloseOpenSubmenuTools( null, false );
				}
			}
		}
		#endregion // CloseAllSubmenus


        #region CreateRoundedRegion

		internal static System.Drawing.Region CreateRoundedRegion( System.Drawing.Rectangle rect, Corners corners, bool fileMenuButtonVisible )
		{
			// When the application menu button is shown and only the top-left corner is rounded,
			// the base region starts as the plain rectangle because the circular cut below
			// replaces the rounded corner.
			System.Drawing.Region region = fileMenuButtonVisible && Corners.TopLeft == corners
				? new Region( rect )
				: Infragistics.Win.DrawUtility.CreateBorderRegion( rect, UIElementBorderStyle.Rounded4, corners );

			// Bit 1 of the corners value is tested here, so any corner combination that includes
			// it gets the application menu button cut-out, not only the top-left-only case.
			if ( fileMenuButtonVisible && 1 == ( (int)corners & 1 ) )
			{
				int fileMenuButtonDiameter = Ribbon.RibbonMetrics.ApplicationMenuButtonSize.Width;
				// The union of the circle and two rectangles shifted by this indent fills
				// everything except the top-left corner outside the circle. For example, a button
				// diameter of 40 gives an indent of 16, so the straight edges start 16 pixels from
				// the left and from the top.
				int indent = fileMenuButtonDiameter / 2 - 4;
				
				using ( System.Drawing.Drawing2D.GraphicsPath path = new System.Drawing.Drawing2D.GraphicsPath( ) )
				{
					path.AddEllipse( rect.Left, rect.Top, fileMenuButtonDiameter, fileMenuButtonDiameter );
					using ( Region secondRegion = new Region( path ) )
					{
						// These two unions cover the region to the right of and below the indent.
						// Intersecting with them keeps the rest of the region and trims only the
						// top-left corner to the button's circle.
						secondRegion.Union( new Rectangle( rect.Left + indent, rect.Top, rect.Width, rect.Height ) );
						secondRegion.Union( new Rectangle( rect.Left, rect.Top + indent, rect.Width, rect.Height ) );

						// Intersect Region 1 with Region 2.
						region.Intersect( secondRegion );
					}
				}
			}

			return region;
		}

		#endregion // CreateRoundedRegion


        #region CreateToolbarPagerControl

        internal UltraPagerContentControl CreateToolbarPagerControl( UltraTaskPaneToolbar toolbar )
		{
			// Returns null for a missing or disposed toolbar. Otherwise one pager control is
			// created per toolbar, cached in the list, and reused on later calls.
			if ( null == toolbar || toolbar.Disposed )
				return null;

			UltraPagerContentControl control = this.GetToolbarPagerControl( toolbar );

			if ( null == control )
			{
				control = new UltraPagerContentControl( );
				this.ToolbarPagerControlList.Add( toolbar, control );
				
				toolbar.OnPagerControlCreated( control );
			}

			return control;
		}
				
		#endregion // CreateToolbarPagerControl


        #region CustomizingTool

        internal bool CustomizingTool( ToolBase tool )
		{
			// True only while customizing and only for the exact tool that is currently being
			// customized.
			return this.Customizing && null != this.ToolBeingCustomized && 
				this.ToolBeingCustomized.Equals( tool );
		}
		#endregion // CustomizingTool


        #region DarkenColor

        internal static Color DarkenColor( Color color )
		{
			return DarkenColor( color, 5 );
		}

		internal static Color DarkenColor( Color color, int amount )
		{
			// Each channel is clamped at 0, and alpha is kept. For example, (3, 100, 200) darkened
			// by 5 becomes (0, 95, 195).
			return Color.FromArgb( color.A, Math.Max( color.R - amount, 0 ), Math.Max( color.G - amount, 0 ), Math.Max( color.B - amount, 0 ) );
		}
		#endregion // DarkenColor


        #region DirtyAllElements

        internal void DirtyAllElements( )
		{
			// We need to reset the cached style since it may have changed
			//
			this.cachedResolvedStyle = ToolbarStyle.Default;

			// Dirty all the docks internally 
			//
			this.DirtyChildElements();
		}
		#endregion // DirtyAllElements


        #region DisplayToolTip

        internal void DisplayToolTip( ToolBase tool )
		{
			PopupControlBase curPopupControl = this.CurrentPopupControl;

			// Don't show tooltips for tools that are not a part of the current popup control.
			// 
			if ( null != curPopupControl && null != curPopupControl.MenuAgent &&
				!curPopupControl.MenuAgent.ContainsTool(tool))
				return;

			string toolTipText = tool.ToolTipTextResolved;
			string toolTipTitle = tool.ToolTipTitleResolved;
			string toolTipTextFormatted = tool.ToolTipTextFormattedResolved;

			// A tool can have multiple shortcuts, so get the shortcut string from the tool.
			//
			string shortCutString = tool.SharedProps.ShortcutString;

			// Label tools never show a shortcut in their tooltip.
			bool suppressShortcuts = tool is LabelTool;

			// If the tool is in a ribbon group, then pop the tool tip below the ribbon group.
			// Also pass in the exclusionRect as param to ToolTip class.
			//
			Rectangle exclusionRect = Rectangle.Empty;

			// By default the tooltip is positioned below the current cursor position.
			//
			System.Drawing.Point point = System.Windows.Forms.Cursor.Position;
			point.Offset( 0, 20 );

			// Ribbon tools anchor the tooltip below the nearest ribbon area, tab page or group
			// ancestor, checked in that order, and 5 pixels under its bottom edge. That ancestor's
			// screen rectangle becomes the exclusion area.
			if ( tool.OwnerIsRibbonGroup )
			{
				UIElement toolElem = tool.UIElement;

				if ( null != toolElem )
				{
					UIElement tmpElem = toolElem.GetAncestor( typeof( RibbonAreaUIElement ) );
					if ( null == tmpElem )
						tmpElem = toolElem.GetAncestor( typeof( RibbonTabPageUIElement ) );
					if ( null == tmpElem )
						tmpElem = toolElem.GetAncestor( typeof( RibbonGroupUIElement ) );

					Control ctl = toolElem.Control;

					if ( null != ctl )
					{
						if ( null != tmpElem )
						{
							exclusionRect = ctl.RectangleToScreen( tmpElem.Rect );
							point = ctl.PointToScreen( new Point( toolElem.Rect.Left, tmpElem.Rect.Bottom + 5 ) );
						}
						else
						{
							// Without a ribbon ancestor, the tooltip is placed at the tool's own
							// top-left corner in screen coordinates.
							point = ctl.PointToScreen( toolElem.Rect.Location );
						}
					}
				}
			}

			this.DisplayToolTipHelper( toolTipText, toolTipTitle, toolTipTextFormatted, 
				shortCutString, suppressShortcuts, exclusionRect, point );
		}
		#endregion // DisplayToolTip


        #region DisplayToolTip

        internal void DisplayToolTip( string toolTipText )
		{
			if ( !this.ShowToolTipsResolved )
				return;

			this.DisplayToolTipHelper( toolTipText, null, null, null, false );
		}
		#endregion // DisplayToolTip


        #region DisplayToolTipHelper

        internal void DisplayToolTipHelper( string toolTipText, string toolTipTitle, string toolTipTextFormatted, 
            string shortCutString, bool suppressShortcuts  )
		{
			Rectangle exclusionRect = Rectangle.Empty;
			
			// Position the tooltip below the current cursor position.
			//
			System.Drawing.Point point = System.Windows.Forms.Cursor.Position;
			point.Offset( 0, 20 );
			
			this.DisplayToolTipHelper( toolTipText, toolTipTitle, toolTipTextFormatted, 
				shortCutString, suppressShortcuts, exclusionRect, point );
		}

		internal void DisplayToolTipHelper( 
			string toolTipText, string toolTipTitle, string toolTipTextFormatted, 
			string shortCutString, bool suppressShortcuts,
			Rectangle exclusionRect, Point point
		)
		{
			// Tooltips are suppressed in the designer, after disposal, while a tool is being
			// edited, and when the display style is None.
			if ( this.IsDesignMode )
				return;

			if ( this.IsDisposed )
				return;

			if ( null != this.ToolBeingEdited )
				return;

			if ( this.ToolTipDisplayStyle == Infragistics.Win.ToolTipDisplayStyle.None )
				return;

			bool useFormattedText = false;
			string tipText = toolTipText;

			if ( this.ToolTipDisplayStyle == Infragistics.Win.ToolTipDisplayStyle.Default &&
				null != toolTipTextFormatted && toolTipTextFormatted.Length > 0 )
			{
				useFormattedText = true;
				tipText = toolTipTextFormatted;
			}
			
			// A tooltip is shown only when there is text or a title. If both are null or empty,
			// nothing is displayed.
			if ( null == tipText || tipText.Length == 0 )
			{
				if ( null == toolTipTitle || toolTipTitle.Length == 0 )
				{
					return;
				}
			}

			bool displayTitle = null != toolTipTitle && toolTipTitle.Length > 0;

			// Check the customization flags
			bool displayShortcut = this.ShowShortcutsInToolTips && null != shortCutString && shortCutString.Length > 0 &&  
				!suppressShortcuts;

			if( displayShortcut )
			{
				// When a title or formatted text is shown, the shortcut goes into the title so
				// formatted markup is not changed. Otherwise it is added after the plain text, as
				// in "Save (Ctrl+S)".
				if ( useFormattedText || displayTitle )
					toolTipTitle = string.Format( "{0} ({1})", toolTipTitle, shortCutString );
				else
					tipText = string.Format( "{0} ({1})", tipText, shortCutString );
			}

			// Make the tool tip inflated.
			//
			if ( !useFormattedText )
			{
				string adjustedTipText = tipText.Trim( );
				// A single word with no trailing space gets a right margin of 1. Text that
				// contains spaces gets a margin of 5 under ClearType and 0 otherwise.
				if ( adjustedTipText.IndexOf( " " ) < 0 && !tipText.EndsWith( " " ) )
					this.ToolTip.RightMargin = 1;
				else
					this.ToolTip.RightMargin = IsClearTypeEnabled( ) ? 5 : 0;
			}
			else
			{
				this.ToolTip.RightMargin = 0;
			}

			ToolbarStyle style = this.StyleResolved;
			if ( style == ToolbarStyle.Office2007 )
			{
				this.ToolTip.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Office2007;
				this.ToolTip.BorderStyle = Infragistics.Win.ToolTipBorderStyle.Default;
			}
			else if ( style == ToolbarStyle.Default ||
					  style == ToolbarStyle.Office2000 ||
					  style == ToolbarStyle.Office2003 ||
					  style == ToolbarStyle.VisualStudio2005 ||
					  style == ToolbarStyle.OfficeXP
					 )
			{
				this.ToolTip.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Default;
				this.ToolTip.BorderStyle = Infragistics.Win.ToolTipBorderStyle.FixedSingle;
			}
			else
			{
				this.ToolTip.DisplayStyle = Infragistics.Win.ToolTipDisplayStyle.Default;
				this.ToolTip.BorderStyle = Infragistics.Win.ToolTipBorderStyle.FixedSingle;
			}

			this.ToolTip.ToolTipTitle = toolTipTitle;
			this.ToolTip.ToolTipText = tipText;
			this.ToolTip.ToolTipTextStyle = useFormattedText ? Infragistics.Win.ToolTipTextStyle.Formatted : Infragistics.Win.ToolTipTextStyle.Raw;
			// Use fixed values for DelayTime and AutoPopDelay rather than using Windows values.
			// Windows values can be huge which makes the tooltip pop up after a long time.
			// 
			this.ToolTip.InitialDelay = 0;
			this.ToolTip.AutoPopDelay = 0;

			
			// Make the tooltip font smaller
			Single toolTipPointSize = SystemFonts.StatusFont.Size - 0.25f;
            // The font is created at the status font size less a quarter point. It is disposed
            // right after it is assigned, so this code keeps no reference to it.
            Font toolTipFont = new Font("Tahoma", toolTipPointSize );
			
			this.ToolTip.Font = toolTipFont;
			toolTipFont.Dispose();			

			// Any exception raised while resolving the owner form is swallowed, so the tooltip is
			// still shown without an owner.
			try 
			{
				this.ToolTip.Owner = FindFormHelper( this.DockWithinContainer );
			}
			catch {}
			

			// Show the new one
			//
			if ( exclusionRect.IsEmpty )
			{
				this.ToolTip.Show( point, this.RightAlignedMenusResolved );
			}
			else
			{
				this.ToolTip.Show( point, 0, true, true, true, exclusionRect, true, true );
			}
		}
		#endregion // DisplayToolTipHelper


        #region IsClearTypeEnabled

        internal bool IsClearTypeEnabled( )
		{
			try
			{
				// Use the SystemInformation's FontSmoothingType property.
				//
				return SystemInformation.FontSmoothingType == 2;
			}
            // Exceptions with this message aren't documented but seem to happen on the Mac
            catch (NotSupportedException)
            {
                return false;
            }
		}
		#endregion // IsClearTypeEnabled

        #region DockAreaInitialized

        internal void DockAreaInitialized( UltraToolbarsDockArea dockArea )
		{
			// The floating dock will be intialized when asked to
			//
			if ( dockArea.DockedPosition != DockedPosition.Floating )
			{
				// The control also manages the list of DockAreas
				//
				this.dockAreas[ (int)dockArea.DockedPosition ] = dockArea;
				
				// While initializing, adding the toolbars is deferred until initialization
				// completes.
				if (!this.Initializing )
					this.AddToolbarsToDockArea( dockArea.DockedPosition );
			}
			else
			{
				if ( null == this.cachedDockAreas && !this.Initialized )	
					this.cachedDockAreas = new System.Collections.ArrayList( );
			}
		}
		#endregion // DockAreaInitialized


        #region DragToolCancelled

        internal void DragToolCancelled( )
		{
			// If we are in the middle of dragging tools then abort out
			//
			if ( null != this.toolBeingDragged && null != this.toolDragPointInfo )
			{
				// The cancel flag must be set before OnDragToolEnd so that the end logic treats
				// the drag as aborted rather than as a drop.
				this.ToolDragPointInfo.DragCancelled = true;
				this.OnDragToolEnd( );
			}
		}
		#endregion // DragToolCancelled


        #region DrawToolDragInsertionPoint

        internal static void DrawToolDragInsertionPoint( bool drawVerticalInsertionPoint, bool drawAtFarEnd, UIElement element, 
			ref UIElementDrawParams drawParams )
		{
			// Calculate the caret's top & bottom if its an vertical toolbar or 
			// left and right if its a horizontal toolbar.
			//
			Rectangle rect = element.Rect;
			Point [ ] pts1, pts2;

			// The caret is a 2-pixel line 3 pixels in from the edge, with small two-row serifs at
			// each end. Far-end marks are shifted by the element size minus 6 so they sit on the
			// opposite edge.
			if ( drawVerticalInsertionPoint )
			{
				pts1 = new Point [ ] { new Point( rect.Left + 3, rect.Top ), new Point( rect.Left + 3, rect.Bottom ) };

				pts2 = new Point [ ] 
										{ new Point( rect.Left, rect.Top ),				new Point( rect.Left + 5, rect.Top ), 
											new Point( rect.Left + 1, rect.Top + 1 ),	new Point( rect.Left + 4, rect.Top + 1 ) ,
											new Point( rect.Left, rect.Bottom - 1 ),	new Point( rect.Left + 5, rect.Bottom - 1 ) ,
											new Point( rect.Left + 1, rect.Bottom - 2 ),new Point( rect.Left + 4, rect.Bottom - 2 ) };
				
				if ( drawAtFarEnd )
				{
					for ( int i = 0; i < 2; i++ )
						pts1[i].Offset( rect.Width - 6, 0 );

					for ( int i = 0; i < 8; i++ )
						pts2[i].Offset( rect.Width - 6, 0 );
				}
			}
			else
			{
				pts1 = new Point [ ] { new Point( rect.Left, rect.Top + 3), new Point( rect.Right, rect.Top + 3) };

				pts2 = new Point [ ] 
										{ new Point( rect.Left, rect.Top ),				new Point( rect.Left, rect.Top + 5 ), 
											new Point( rect.Left + 1, rect.Top + 1 ),	new Point( rect.Left + 1, rect.Top + 4 ) ,
											new Point( rect.Right - 1, rect.Top),		new Point( rect.Right - 1, rect.Top + 5) ,
											new Point( rect.Right - 2, rect.Top + 1),  	new Point( rect.Right - 2, rect.Top + 4) };

				if ( drawAtFarEnd )
				{
					for ( int i = 0; i < 2; i++ )
						pts1[i].Offset( 0, rect.Height - 6 );

					for ( int i = 0; i < 8; i++ )
						pts2[i].Offset( 0, rect.Height - 6 );
				}
			}

			// Draw the lines of the insert mark
			//
			// Create the pen using CreatePen method of Utilities class rather than using
			// the System's pen.
			// 	
			Pen pen = Infragistics.Win.Utilities.CreatePen( SystemColors.ControlText, 2 );
			drawParams.Graphics.DrawLine( pen, pts1[ 0 ], pts1[ 1 ] );
			pen.Dispose( );

			for ( int i = 0; i < 8; i += 2 )
				drawParams.Graphics.DrawLine( System.Drawing.SystemPens.ControlText, pts2[i], pts2[i + 1] );
		}
		#endregion // DrawToolDragInsertionPoint


        #region DrawToolSelectionRect

        internal void DrawToolSelectionRect( UIElement element, ref UIElementDrawParams drawParams, ToolBase associatedTool )
		{
			// Adjust the dimentions of the rectangle by 1
			//
			Rectangle rect = element.Rect;
			// Shrinking the rectangle by 1 on each side keeps the 2-pixel pen inside the element
			// bounds.
			rect.Inflate( -1, -1 );

            // If we are displaying the insertion point, don't display the rect.
            // 
            if (this.ShouldDisplayInsertionPoint(associatedTool, element))
                return;

			DrawToolSelectionRect( rect, ref drawParams );
		}

        internal void DrawToolSelectionRect( System.Drawing.Rectangle rect, ref UIElementDrawParams drawParams )
        {
            // Don't draw the rect when you are resizig.
			//
            if (null == this.toolBeingResized)
            {
                // Now draw the resulting thing
                //
                // Create the pen using CreatePen method of Utilities class rather than using
                // the System's pen.
                // 	
                Pen pen = Infragistics.Win.Utilities.CreatePen(SystemColors.ControlText, 2);
                drawParams.Graphics.DrawRectangle(pen, rect);
                pen.Dispose();
            }
		}
		#endregion // DrawToolSelectionRect


        #region EnsureComponentIsSelectedInDesigner

        internal void EnsureComponentIsSelectedInDesigner( )
		{
			ISelectionService svc = this.GetService( typeof( ISelectionService ) ) as ISelectionService;

			if ( null != svc )
			{
				if ( this == svc.PrimarySelection )
					return;

				svc.SetSelectedComponents( new object [ ] { this }, SelectionTypes.Replace );
			}
		}

		#endregion // EnsureComponentIsSelectedInDesigner


        #region EnterCustomizeMode

        internal void EnterCustomizeMode( Infragistics.Win.UltraWinToolbars.Design.IToolbarCustomizer dlg )
		{
			this.customizeDialog = dlg;
						
			// The flag is set before the dock areas are notified, so their OnBeginCustomizing
			// calls see the customize mode. Layout is suspended around them so they are laid out
			// only once.
			this.customizing = true;

			this.RefreshStatusBar( );
			this.DockWithinContainer.SuspendLayout();			
			for ( int i = 0; i < 4; i++ )
			{
				if ( null != this.dockAreas[i] )
					this.dockAreas[i].OnBeginCustomizing( );
			}

			// Floating docks join customize mode only when the dialog shows the new-tool
			// placeholder. ExitCustomizeMode uses the same check, so begin and end calls stay
			// paired.
			if ( dlg.ShouldDisplayNewToolPlaceHolder )
			{
				foreach ( FloatingToolbarWindowBase window in this.FloatingWindows )
					window.DockArea.OnBeginCustomizing( );
			}
			
			this.DockWithinContainer.ResumeLayout( true );
			this.DockWithinContainer.PerformLayout( );

            // Notify the designer.
            //
			this.NotifyCustomizeModeChange( );

			// Reset the tool owner with capture since we don't want the mouse to be captured by
			// a dock or any other element and if it already is captured it captures the element.
			//
			this.toolOwnerWithCapture = null;

			// Reset active tool...
			//
			this.InternalSetActiveTool( null, true, true );

			// In case any customizing mode cleanup needs to be done then listen for drop down 
			// activation work.
			//
			DropDownManager.ActivationChanged += new DropDownManager.ActivationChangedEventHandler(this.OnActivationChanged);

			// This hook is removed in ExitCustomizeMode. Both handlers must be detached there, or
			// the static DropDownManager event would keep this manager alive.
			this.MouseHook += new MouseHookEventHandler( this.OnMouseHookMessageReceived );

			// Now inform the dialog of the mode change
			//
			dlg.OnEnterCustomizeMode( this );
		}
		#endregion // EnterCustomizeMode


        #region ExitEditMode

        internal bool ExitEditMode( )
		{
			ToolBase activeTool = this.ActiveTool;

			// If a Tool or Ribbon group is active then exit edit mode.
			//
			if ( null != activeTool )
			{
				// If exit edit mode returns false then the contents are invalid
				//
				if ( activeTool.IsToolInEditMode && !activeTool.ExitEditMode( false, false ) )
					return false;
			}

			// Return true if there are no active tools
			//
			return true;
		}
		#endregion // ExitEditMode


		#region ExitCustomizeMode

		internal void ExitCustomizeMode( Infragistics.Win.UltraWinToolbars.Design.IToolbarCustomizer dlg )
		{
			// In case any customizing mode cleanup needs to be done then listen for drop down 
			// activation work.
			//
			DropDownManager.ActivationChanged -= new DropDownManager.ActivationChangedEventHandler(this.OnActivationChanged);

			this.MouseHook -= new MouseHookEventHandler( this.OnMouseHookMessageReceived );

			// Capture is released before the customizing flag is cleared.
			if ( this.customizeDialogHasCapture )
				this.SetCustomizeDialogCapture( false );

			this.customizing = false;

			// Reset the ToolBeingCustomized to null.
			//
			this.toolBeingCustomized = null;

			// We need to reset the menuItemBeingCustomized to null since we don't want any tools or
			// other parts of the toolbars manager to refer to the item being customized.
			//
			this.menuItemBeingCustomized = null;
			
			this.customizeDialog = null;

			if ( null != DockWithinContainer )
				DockWithinContainer.SuspendLayout();

			for ( int i = 0; i < 4; i++ )
			{
				if ( null != this.dockAreas[i] )
					this.dockAreas[i].OnEndCustomizing( );
			}

			if ( dlg.ShouldDisplayNewToolPlaceHolder )
			{
				foreach ( FloatingToolbarWindowBase window in this.FloatingWindows )
					window.DockArea.OnEndCustomizing( );
			}

			// Part of the fix for making the docked toolbar pagers hidden during
			// customize mode.
			//
			if ( null != DockWithinContainer )
			{
				this.DockWithinContainer.ResumeLayout( true );
				this.DockWithinContainer.PerformLayout( );
			}

            // Notify the designer.
            //
			this.NotifyCustomizeModeChange( );

			// Submenus opened during customizing are closed, and the elements are dirtied so they
			// repaint in normal mode.
			this.CloseAllOpenToolbarSubmenus( );
			this.DirtyChildElements( );

			this.RefreshStatusBar( );
			
			// Now inform the dialog that the dialog mode has changed
			//
			dlg.OnExitCustomizeMode( );
		}
		#endregion // ExitCustomizeMode


		#region FindContainer

		/// <summary>
		/// Searches up the Parent chain for the DockWithinContainer's nearest ContainerControl.
		/// </summary>
		/// <returns>The DockWithinContainer's nearest ContainerControl or null.</returns>
		internal ContainerControl FindContainer()
		{
			// To support docking the toolbars within an MdiParent form.
			//
			Form mdiParent = FindForm( );
			// A parent form always wins, even when the dock container is itself a
			// ContainerControl.
			if ( null != mdiParent )
				return mdiParent;

			if ( this.dockWithinContainer == null )
				return null;

			// If the DockWithinControl is a ContainerControl then return it.
			if ( this.dockWithinContainer is ContainerControl )
				return this.dockWithinContainer as ContainerControl;

			// When in the designer look for a container control among the designer's components.
			//
			if ( IsDesignMode )
			{
				ContainerControl ctlContainer = null;
				IDesignerHost host = DesignerHost;
				
				for ( int i = 0; i < host.Container.Components.Count; i++ )
				{
					ctlContainer = host.Container.Components[i] as ContainerControl;
					if ( null != ctlContainer )
						break;
				}

				// In the designer, only a null search result returns early. A found component is
				// not returned here, and the search falls through to the parent chain.
				if ( null == ctlContainer )
					return ctlContainer;
			}

			// Search up the Parent chain
			try
			{
				new UIPermission( UIPermissionWindow.AllWindows ).Assert( );

				// SplitContainer and ToolStripContainer are skipped, so the search continues to an
				// outer container. Security or other errors during the walk yield null.
				for ( Control p = this.dockWithinContainer.Parent; p != null; p = p.Parent )
					if ( p is ContainerControl && ! ( p is SplitContainer ) && ! ( p is ToolStripContainer ) )
						return p as ContainerControl;
			}
			catch ( System.Exception )
			{
			}

			return null;
		}

		#endregion // FindContainer

		#region FindForm

		/// <summary>
		/// Returns the nearest parent form.
		/// </summary>
		/// <returns>The nearest parent form.</returns>
		internal System.Windows.Forms.Form FindForm()
		{
			// Delegate to the static version.
			//
			return FindFormHelper( this.dockWithinContainer );
		}
		#endregion // FindForm

		#region FindForm

		internal static System.Windows.Forms.Form FindFormHelper( Control controlOnForm )
		{
			if ( null == controlOnForm )
				return null;

			if ( controlOnForm is Form )
				return controlOnForm as Form;

			// Added try/catch for a security exception.
			//
			try
			{
				// The permission is asserted so that FindForm can walk the parents under partial
				// trust. Any failure returns null.
				new UIPermission( UIPermissionWindow.AllWindows ).Assert( );

				return controlOnForm.FindForm( ); 
			}
			catch ( System.Exception )
			{
				return null;
			}
		}
		#endregion // FindForm


		#region ForceExitEditMode

		internal void ForceExitEditMode()
		{
			this.ForceExitEditMode( false );
		}

		internal void ForceExitEditMode( bool onlyIfFormIsInActive )
		{
			if ( null != this.activeTool )
			{
				// Cancel the changes made to the editor when exiting edit mode.
				// 
				if ( null != this.activeTool.Editor && this.activeTool.Editor.IsInEditMode )
					if ( ! onlyIfFormIsInActive || !this.IsEditorOnActiveForm( this.activeTool.Editor ) )
						this.activeTool.ExitEditMode( true, false );
			}
			else if ( null != this.ToolbarWithCapture && null != this.ToolbarWithCapture.QuickCustomizeTool && 
				this.ToolbarWithCapture.QuickCustomizeTool.IsOpen )
			{
				QuickCustomizeAgentBase qca = this.ToolbarWithCapture.QuickCustomizeTool.MenuAgent as QuickCustomizeAgentBase;

				if ( null != qca && null != qca.BumpedToolsToolbar )
				{
					foreach ( ToolBase tool in qca.BumpedToolsToolbar.Tools )
					{
						if ( null != tool.Editor && tool.Editor.IsInEditMode )
							if ( ! onlyIfFormIsInActive || !this.IsEditorOnActiveForm( tool.Editor ) )
								tool.ExitEditMode( true, false );
					}
				}
			}
		}
		#endregion // ForceExitEditMode


		#region ForwardKeyDownToEditor

		internal void ForwardKeyDownToEditor(System.Windows.Forms.KeyEventArgs e)
		{		
		
			// Set a flag to reset the active tool editor to make sure
			// the editor code is notified of subsequent Keypress and Keyup events
			//
			this.editorWantedLastKeyDown = false;

			// Only do the work if there is already an active tool 
			// with an editor in edit mode
			//
			if ( null != this.ToolBeingEdited &&
				null != this.ToolBeingEdited.Editor && 
				this.ToolBeingEdited.Editor.IsInEditMode && 
				!this.ToolBeingEdited.Editor.Focused &&
				!e.Handled )
			{

				// Cache a reference to the editor to prevent us from accessing 
				// the editor via the events collection multiple times.
				//
				EmbeddableEditorBase editor = this.ToolBeingEdited.Editor;
				
				// First fire the editor keydown event
				//
				OnEditor_KeyDown(editor, e);

				// If the user handled the event then stop processing. Also don't
				// set the editorWantedLastKeyDown flag since we don't 
				// want subsequent KP/Ku events redirected
				//
				if ( e.Handled )
					return;

				// Only if the editor wants the keydown event do we
				// redirect the event
				//
				if ( editor.IsInputKey( e.KeyData ) )
				{
					// Set the flag so KP/Ks events are properly redirected
					//
					this.editorWantedLastKeyDown = true;

					// Raise the control's ToolKeyDown event
					//
					this.editorOwner.RaiseKeyDown(e);

					// Set the handled flag
					//
					e.Handled = true;
				}
			}
		}
		#endregion // ForwardKeyDownToEditor


		#region ForwardKeyPressToEditor

		internal void ForwardKeyPressToEditor( System.Windows.Forms.KeyPressEventArgs e )
		{
			// Unlike key down, every key press is forwarded and consumed while an unfocused editor
			// is in edit mode.
			if ( null != this.ToolBeingEdited &&
				null != this.ToolBeingEdited.Editor && 
				this.ToolBeingEdited.Editor.IsInEditMode && 
				! this.ToolBeingEdited.Editor.Focused &&
				! e.Handled )
			{
				// First fire the editor keypress event
				//
				OnEditor_KeyPress( this.ToolBeingEdited.Editor, e);

				// If the user handled the event then stop processing
				//
				if ( e.Handled )
					return;

				// Raise the control's ToolKeyPress event
				//
				this.editorOwner.RaiseKeyPress( e );

				// Set the handled flag
				//
				e.Handled = true;
			}
		}
		#endregion // ForwardKeyPressToEditor


		#region ForwardKeyUpToEditor

		internal void ForwardKeyUpToEditor(System.Windows.Forms.KeyEventArgs e)
		{
			// Only forward the keyup event if the KeyDown event was forwarded.
			//
			if (this.editorWantedLastKeyDown)
			{
				if ( null != this.ToolBeingEdited &&
					null != this.ToolBeingEdited.Editor && 
					this.ToolBeingEdited.Editor.IsInEditMode && 
					! this.ToolBeingEdited.Editor.Focused &&
					! e.Handled )
				{
					// Cache a reference to the editor to prevent us from accessing 
					// the editor via the events collection multiple times
					//
					EmbeddableEditorBase editor = this.ToolBeingEdited.Editor;
				
					// First fire the editor keyup event
					//
					OnEditor_KeyUp(editor, e);

					// If the user handled then event the don't foward the event
					//
					if ( ! e.Handled )
					{
						// Raise the control's ToolKeyUp event
						//
						this.editorOwner.RaiseKeyUp( e );

						// Set the handled flag
						//
						e.Handled = true;
					}
				}

				// Reset the indicator flag
				//
				this.editorWantedLastKeyDown = false;
			}
		}
		#endregion // ForwardKeyUpToEditor


		#region GetDialogBoxLauncherGlyph

		internal Image GetDialogBoxLauncherGlyph( )
		{
			return this.GetCachedBitmap( CachedBitmapIndex.RibbonGroupDialogBoxLauncher );
		}
		#endregion // GetDialogBoxLauncherGlyph

		#region Private Methods

		#region GetAppropriateResizeCursor

		/// <summary>
		/// Given an uielement and a point relative to the uielment it figures out
		/// if the point is over the top/bottom edge of the element or left/right
		/// edge of the element.
		/// </summary>
		internal Cursor GetAppropriateResizeCursor( UIElement element, Point point )
		{
			// Left and right edges get the east-west cursor. Every other point, including one on
			// no edge, gets the north-south cursor.
			if ( ToolResizeEdges.Left == this.ElementEdgeContainingPoint( element, point ) ||
				ToolResizeEdges.Right == this.ElementEdgeContainingPoint( element, point ) )
				return this.CustomizeToolResizeCursorEW;

			return this.CustomizeToolResizeCursorNS;
		}
		#endregion // GetAppropriateResizeCursor

		#region GetCaptionButtonImage

		internal Image GetCaptionButtonImage( SystemButtonId button, bool isMdiChild )
		{
			switch ( button )
			{
				case SystemButtonId.Close:
					if ( this.StyleResolved == ToolbarStyle.Office2007 )
					{
						// An Office2007 colour scheme other than Blue, Silver or Black falls out
						// of the switch, and the method returns null.
						switch (Office2007ColorTable.ColorScheme)
						{
							case Office2007ColorScheme.Blue :
								return this.GetCachedBitmap( isMdiChild ? CachedBitmapIndex.Office2007CloseMdiBlue : CachedBitmapIndex.Office2007CloseBlue );
							case Office2007ColorScheme.Silver :
								return this.GetCachedBitmap( isMdiChild ? CachedBitmapIndex.Office2007CloseMdiSilver : CachedBitmapIndex.Office2007CloseSilver );
							case Office2007ColorScheme.Black:
								return this.GetCachedBitmap( isMdiChild ? CachedBitmapIndex.Office2007CloseMdiBlack : CachedBitmapIndex.Office2007CloseBlack );
						}
					}
					else
						return this.GetCachedBitmap( CachedBitmapIndex.CloseWindow );
					break;

				case SystemButtonId.Restore:
					if ( this.StyleResolved == ToolbarStyle.Office2007 )
					{
						switch (Office2007ColorTable.ColorScheme)
						{
							case Office2007ColorScheme.Blue :
								return this.GetCachedBitmap( isMdiChild ? CachedBitmapIndex.Office2007RestoreMdiBlue : CachedBitmapIndex.Office2007RestoreBlue );
							case Office2007ColorScheme.Silver :
								return this.GetCachedBitmap( isMdiChild ? CachedBitmapIndex.Office2007RestoreMdiSilver : CachedBitmapIndex.Office2007RestoreSilver );
							case Office2007ColorScheme.Black:
								return this.GetCachedBitmap( isMdiChild ? CachedBitmapIndex.Office2007RestoreMdiBlack : CachedBitmapIndex.Office2007RestoreBlack );
						}
					}
					else
						return this.GetCachedBitmap( CachedBitmapIndex.RestoreWindow );
					break;

				case SystemButtonId.Minimize:
					if ( this.StyleResolved == ToolbarStyle.Office2007 )
					{
						switch (Office2007ColorTable.ColorScheme)
						{
							case Office2007ColorScheme.Blue :
								return this.GetCachedBitmap( isMdiChild ? CachedBitmapIndex.Office2007MinimizeMdiBlue : CachedBitmapIndex.Office2007MinimizeBlue );
							case Office2007ColorScheme.Silver :
								return this.GetCachedBitmap( isMdiChild ? CachedBitmapIndex.Office2007MinimizeMdiSilver : CachedBitmapIndex.Office2007MinimizeSilver );
							case Office2007ColorScheme.Black:
								return this.GetCachedBitmap( isMdiChild ? CachedBitmapIndex.Office2007MinimizeMdiBlack : CachedBitmapIndex.Office2007MinimizeBlack );
						}
					}
					else
						return this.GetCachedBitmap( CachedBitmapIndex.MinimizeWindow );
					break;

				case SystemButtonId.Maximize:
					if ( this.StyleResolved == ToolbarStyle.Office2007 )
					{
						switch (Office2007ColorTable.ColorScheme)
						{
							case Office2007ColorScheme.Blue :
								return this.GetCachedBitmap( isMdiChild ? CachedBitmapIndex.Office2007MaximizeMdiBlue : CachedBitmapIndex.Office2007MaximizeBlue );
							case Office2007ColorScheme.Silver :
								return this.GetCachedBitmap( isMdiChild ? CachedBitmapIndex.Office2007MaximizeMdiSilver : CachedBitmapIndex.Office2007MaximizeSilver );
							case Office2007ColorScheme.Black:
								return this.GetCachedBitmap( isMdiChild ? CachedBitmapIndex.Office2007MaximizeMdiBlack : CachedBitmapIndex.Office2007MaximizeBlack );
						}
					}
					else
						return this.GetCachedBitmap( CachedBitmapIndex.MaximizeWindow );
					break;
			}

			return null;
		}
		#endregion // GetCaptionButtonImage
		#endregion //Private Methods

		#endregion // Internal Methods (UltraToolbarsManager)

        #endregion // Methods (UltraToolbarsManager)
    }

	#endregion // UltraToolbarsManager Class
}
