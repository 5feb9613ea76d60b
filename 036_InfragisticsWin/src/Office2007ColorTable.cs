using System;
using System.Windows.Forms;
using Infragistics;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Layout;
using System.Drawing;
using System.Drawing.Drawing2D;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win
{
	/// <summary>
	/// Provides colors used by various Infragistics user interface elements.
	/// </summary>
	public sealed partial class Office2007ColorTable : MicrosoftColorTable
	{
		/// <summary>
		/// The constructor is private so that instances come only from the Colors property. Every
		/// color getter reads static arrays and the static scheme index, so any instance returns
		/// the same values.
		/// </summary>
		private Office2007ColorTable() { }

		#region Color Scheme changed event

		/// <summary>
		/// Occurs when the Office 2007 Color Scheme is changed.
		/// </summary>
		public static event EventHandler ColorSchemeChanged
		{
			// Subscribers are kept in a static delegate field. A handler that is never removed
			// stays reachable for the life of the application, along with the object it targets.
			add
			{
				// Delegate combination builds a new delegate and assigns it back. The lock keeps
				// two concurrent subscriptions from both reading the old list and one of them
				// being lost.
				lock ( colorSchemeChangedSynchLock )
				{
					// Adding the same handler twice adds it twice, so it will be called twice per
					// change.
					colorSchemeChanged += value;
				}
			}
			// Removal uses the same lock object as add, so add and remove calls never interleave.
			remove
			{
				// Removing a handler that was never added leaves the list unchanged and does not
				// throw.
				lock ( colorSchemeChangedSynchLock )
				{
					// Only the last matching occurrence is removed when a handler was added more
					// than once.
					colorSchemeChanged -= value;
				}
			}
		}

		/// <summary>
		/// The event is static, so there is no owning object to pass. Handlers always receive null
		/// as the sender and must not rely on it.
		/// </summary>
		private static void OnColorSchemeChanged( EventArgs e )
		{
			// With no subscribers the field is null, and invoking it would throw. The check makes
			// a change with no listeners a no-op.
			if ( colorSchemeChanged != null )
				colorSchemeChanged( null, e );
		}

		#endregion // Color Scheme changed event

		#region Public Properties

        /// <summary>
        /// Gets the singleton instance of the <see cref="Office2007ColorTable"/>.
        /// </summary>
        public static Office2007ColorTable Colors
		{
			// The instance is created on first read rather than in a static initializer. Code that
			// only reads or sets ColorScheme never creates it.
			get
			{
				// There is no lock here, unlike the event accessors. The single-instance guarantee
				// relies on this getter being used from one thread.
				if ( Office2007ColorTable.colors == null )
					Office2007ColorTable.colors = new Office2007ColorTable();

				// Every later read returns this same instance.
				return Office2007ColorTable.colors;
			}
		}

		/// <summary>
		/// Gets or sets the color scheme currently being used when displaying Office 2007 colors.
		/// </summary>
		public static Office2007ColorScheme ColorScheme
		{
			// The scheme is stored as an int because it is used directly as the index into every
			// color array in this class.
			get
			{
				// The cast back to the enum gives callers whatever int is stored, including one
				// that has no named enum member.
				return (Office2007ColorScheme)Office2007ColorTable.colorScheme;
			}

			// The value is stored without a range check. The color arrays are indexed with it on
			// the next read, so each array needs an entry at position (int)value for every value
			// passed here. For example, if the arrays hold three entries, setting a value that
			// casts to 3 makes every color getter throw IndexOutOfRangeException.
			set
			{
				// Setting the current value again does nothing. No cache refresh happens and no
				// event is raised, so repeated assignments are cheap and do not cause repaints.
				if ( Office2007ColorTable.colorScheme != (int)value )
				{
					// Letting the StyleManager know that the color scheme has changed
					// allows it to refresh the data it has cached.
					Office2007ColorTable.colorScheme = (int)value;
					// The field is updated before the style manager is told. Anything it rebuilds
					// during this call then reads colors for the new scheme through the getters
					// below, not the old one.
					AppStyling.StyleManager.NotifyThemeChanged();

					// Raised after the style manager's cache has been invalidated so
					// that listeners do not pick up the old colors.
					Office2007ColorTable.OnColorSchemeChanged( EventArgs.Empty );
				}
			}
		}

		/// <summary>
		/// Returns the color to use for the ultra bar outlook bar addremovelist
		/// </summary>
		public override Color AddRemoveHighlight { get { return Office2007ColorTable.addRemoveHighlight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the ultra bar outlook bar addremovelist open button
		/// </summary>
		public override Color AddRemoveOpenHighlight { get { return Office2007ColorTable.addRemoveOpenHighlight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the center of a gradient that paints the background of a dockable area
		/// </summary>
		public override Color DockAreaGradientLight { get { return Office2007ColorTable.dockAreaGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the edges of a gradient that paints the background of a dockable area
		/// </summary>
		public override Color DockAreaGradientDark { get { return Office2007ColorTable.dockAreaGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the toolbar of a ControlContainer that is overlapping in a floating window
		/// </summary>
		public override Color FloatingControlContainerToolbar { get { return Office2007ColorTable.floatingControlContainerToolbar[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the background of a floating window's caption
		/// </summary>
		public override Color FloatingToolbarCaption { get { return Office2007ColorTable.floatingToolbarCaption[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the text of the caption of a floating window
		/// </summary>
		public override Color FloatingToolbarCaptionText { get { return Office2007ColorTable.floatingToolbarCaptionText[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for painting the 'dashed square' designs in a grab handle
		/// </summary>
		public override Color GrabHandleDarkSquare { get { return Office2007ColorTable.grabHandleDarkSquare[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the center of the gradient of a highlighted tool that is mouse-down
		/// </summary>
		public override Color HighlightMouseDownGradientLight { get { return Office2007ColorTable.highlightMouseDownGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the edges of the gradient of a highlighted tool that is mouse-down
		/// </summary>
		public override Color HighlightMouseDownGradientDark { get { return Office2007ColorTable.highlightMouseDownGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the center of the gradient of a highlighted tool that is not pressed
		/// </summary>
		public override Color HighlightNotPressedGradientLight { get { return Office2007ColorTable.highlightNotPressedGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the edges of the gradient of a highlighted tool that is not pressed
		/// </summary>
		public override Color HighlightNotPressedGradientDark { get { return Office2007ColorTable.highlightNotPressedGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the navigation area button of a highlighted tool that is not pressed
		/// </summary>
		public override Color HighlightNotPressedTaskPaneNavigationAreaButton { get { return Office2007ColorTable.highlightNotPressedTaskPaneNavigationAreaButton[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for highlighting menu items in an ultramenumanager
		/// </summary>
		public override Color HighlightPopupMenuItem { get { return Office2007ColorTable.highlightPopupMenuItem[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the center of the gradient of a highlighted tool that is pressed
		/// </summary>
		public override Color HighlightPressedGradientLight { get { return Office2007ColorTable.highlightPressedGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the edges of the gradient of a highlighted tool that is pressed
		/// </summary>
		public override Color HighlightPressedGradientDark { get { return Office2007ColorTable.highlightPressedGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the navigation area button of a highlighted tool that is pressed
		/// </summary>
		public override Color HighlightPressedTaskPaneNavigationAreaButton { get { return Office2007ColorTable.highlightPressedTaskPaneNavigationAreaButton[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the background of the checkbox for the quick customize tool
		/// </summary>
		public override Color HighlightQuickCustomizeFloating { get { return Office2007ColorTable.highlightQuickCustomizeFloating[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the center of the gradient of a highlighted quick access tool
		/// </summary>
		public override Color HighlightQuickCustomizeGradientLight { get { return Office2007ColorTable.highlightQuickCustomizeGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the edges of the gradient of a highlighted quick access tool
		/// </summary>
		public override Color HighlightQuickCustomizeGradientDark { get { return Office2007ColorTable.highlightQuickCustomizeGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for mouse-downing over a taskpane group expansion button
		/// </summary>
		public override Color HighlightTaskPaneScrollButton { get { return Office2007ColorTable.highlightTaskPaneScrollButton[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for mouse-downing over a taskpane group expansion button border
		/// </summary>
		public override Color HighlightTaskPaneScrollButtonBorder { get { return Office2007ColorTable.highlightTaskPaneScrollButtonBorder[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the center of a gradient that paints the background of a menu bar area
		/// </summary>
		public override Color MainMenuBarGradientLight { get { return Office2007ColorTable.mainMenuBarGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the edges of a gradient that paints the background of a menu bar area
		/// </summary>
		public override Color MainMenuBarGradientDark { get { return Office2007ColorTable.mainMenuBarGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the foreground of a disabled menu tool in a menu bar
		/// </summary>
		public override Color MainMenuToolDisabledForecolor { get { return Office2007ColorTable.mainMenuToolDisabledForecolor[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the foreground of a menutool in a menu bar
		/// </summary>
		public override Color MainMenuToolForecolor { get { return Office2007ColorTable.mainMenuToolForecolor[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the foreground of a menu tool in a menu bar being highlighted
		/// </summary>
		public override Color MainMenuToolHighlightForecolor { get { return Office2007ColorTable.mainMenuToolHighlightForecolor[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the foreground of a menu tool in a menu bar that is being highlighted and pressed
		/// </summary>
		public override Color MainMenuToolHighlightPressedForecolor { get { return Office2007ColorTable.mainMenuToolHighlightPressedForecolor[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the center of the gradient of a menu expand button in a popup menu
		/// </summary>
		public override Color MenuExpandButtonGradientLight { get { return Office2007ColorTable.menuExpandButtonGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the ends of the gradient of a menu expand button in a popup menu
		/// </summary>
		public override Color MenuExpandButtonGradientDark { get { return Office2007ColorTable.menuExpandButtonGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the center of the gradient of the menu icon area of a popup menu
		/// </summary>
		public override Color MenuIconAreaGradientLight { get { return Office2007ColorTable.menuIconAreaGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the ends of the gradient of the menu icon area of a popup menu
		/// </summary>
		public override Color MenuIconAreaGradientDark { get { return Office2007ColorTable.menuIconAreaGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the center of the gradient of the menu icon area of an expanded popup menu
		/// </summary>
		public override Color MenuIconAreaExpandedGradientLight { get { return Office2007ColorTable.menuIconAreaExpandedGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the ends of the gradient of the menu icon area of an expanded popup menu
		/// </summary>
		public override Color MenuIconAreaExpandedGradientDark { get { return Office2007ColorTable.menuIconAreaExpandedGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the fore color of a popup menu tool that is checked and has an image
		/// </summary>
		public override Color MenuItemCheckmark { get { return Office2007ColorTable.menuItemCheckmark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the fore color of a popup menu tool that is checked, has an image, and is being highlighted
		/// </summary>
		public override Color MenuItemCheckmarkHighlight { get { return Office2007ColorTable.menuItemCheckmarkHighlight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the backcolor of a dropped-down popup menu
		/// </summary>
		public override Color MenuDroppedBackColor { get { return Office2007ColorTable.menuDroppedBackColor[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the border of the navpane between the NavPane and child toolbars
		/// </summary>
		public override Color OutlookNavPaneBorder { get { return Office2007ColorTable.outlookNavPaneBorder[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the caption text of the item that is the current navpane group
		/// </summary>
		public override Color OutlookNavPaneCurrentGroupHeaderForecolor { get { return Office2007ColorTable.outlookNavPaneCurrentGroupHeaderForecolor[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the center of the gradient used to paint the backcolor of a navpane item that is the current navpane group
		/// </summary>
		public override Color OutlookNavPaneCurrentGroupHeaderGradientLight { get { return Office2007ColorTable.outlookNavPaneCurrentGroupHeaderGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the ends of the gradient used to paint the backcolor of a navpane item that is the current navpane group
		/// </summary>
		public override Color OutlookNavPaneCurrentGroupHeaderGradientDark { get { return Office2007ColorTable.outlookNavPaneCurrentGroupHeaderGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the center of the gradient used to paint the backcolor of a navpane group header
		/// </summary>
		public override Color OutlookNavPaneGroupHeaderGradientLight { get { return Office2007ColorTable.outlookNavPaneGroupHeaderGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the ends of the gradient used to paint the backcolor of a navpane group header
		/// </summary>
		public override Color OutlookNavPaneGroupHeaderGradientDark { get { return Office2007ColorTable.outlookNavPaneGroupHeaderGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the text of a navpane group header
		/// </summary>
		public override Color OutlookNavPaneGroupHeaderForecolor { get { return Office2007ColorTable.outlookNavPaneGroupHeaderForecolor[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the center of the gradient used to paint the backcolor of a highlighted navpane group header
		/// </summary>
		public override Color OutlookNavPaneHotGroupHeaderGradientLight { get { return Office2007ColorTable.outlookNavPaneHotGroupHeaderGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the ends of the gradient used to paint the backcolor of a highlighted navpane group header
		/// </summary>
		public override Color OutlookNavPaneHotGroupHeaderGradientDark { get { return Office2007ColorTable.outlookNavPaneHotGroupHeaderGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the text of a highlighted navpane group header
		/// </summary>
		public override Color OutlookNavPaneHotGroupHeaderForecolor { get { return Office2007ColorTable.outlookNavPaneHotGroupHeaderForecolor[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the center of the gradient used to paint the backcolor of a highlighted navpane item
		/// </summary>
		public override Color OutlookNavPaneHotLabelItemGradientLight { get { return Office2007ColorTable.outlookNavPaneHotLabelItemGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the ends of the gradient used to paint the backcolor of a highlighted navpane item
		/// </summary>
		public override Color OutlookNavPaneHotLabelItemGradientDark { get { return Office2007ColorTable.outlookNavPaneHotLabelItemGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the center of the gradient used to paint the backcolor of a highlighted overflow button
		/// </summary>
		public override Color OutlookNavPaneHotOverflowButtonGradientLight { get { return Office2007ColorTable.outlookNavPaneHotOverflowButtonGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the ends of the gradient used to paint the backcolor of a highlighted overflow button
		/// </summary>
		public override Color OutlookNavPaneHotOverflowButtonGradientDark { get { return Office2007ColorTable.outlookNavPaneHotOverflowButtonGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the center of the gradient used to paint the backcolor of a highlighted navpane item that is the currently selected navpane item
		/// </summary>
		public override Color OutlookNavPaneHotSelectedGroupHeaderGradientLight { get { return Office2007ColorTable.outlookNavPaneHotSelectedGroupHeaderGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the ends of the gradient used to paint the backcolor of a highlighted navpane item that is the currently selected navpane item
		/// </summary>
		public override Color OutlookNavPaneHotSelectedGroupHeaderGradientDark { get { return Office2007ColorTable.outlookNavPaneHotSelectedGroupHeaderGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use forecolor of a highlighted navpane item that is the currently selected navpane item
		/// </summary>
		public override Color OutlookNavPaneHotSelectedGroupHeaderForecolor { get { return Office2007ColorTable.outlookNavPaneHotSelectedGroupHeaderForecolor[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the backcolor of the navpane item area of the NavPane
		/// </summary>
		public override Color OutlookNavPaneItemAreaBackcolor { get { return Office2007ColorTable.outlookNavPaneItemAreaBackcolor[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the backcolor of the overflow button of the NavPane
		/// </summary>
		public override Color OutlookNavPaneOverflowButtonBackcolor { get { return Office2007ColorTable.outlookNavPaneOverflowButtonBackcolor[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the center of the gradient used to paint the backcolor of a mouse-downed navpane group header
		/// </summary>
		public override Color OutlookNavPanePressedGroupHeaderGradientLight { get { return Office2007ColorTable.outlookNavPanePressedGroupHeaderGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the ends of the gradient used to paint the backcolor of a mouse-downed navpane group header
		/// </summary>
		public override Color OutlookNavPanePressedGroupHeaderGradientDark { get { return Office2007ColorTable.outlookNavPanePressedGroupHeaderGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the text of a mouse-downed navpane group header
		/// </summary>
		public override Color OutlookNavPanePressedGroupHeaderForecolor { get { return Office2007ColorTable.outlookNavPanePressedGroupHeaderForecolor[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the center of the gradient used to paint the backcolor of a mouse-downed overflow button
		/// </summary>
		public override Color OutlookNavPanePressedOverflowButtonGradientLight { get { return Office2007ColorTable.outlookNavPanePressedOverflowButtonGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the ends of the gradient used to paint the backcolor of a mouse-downed overflow button
		/// </summary>
		public override Color OutlookNavPanePressedOverflowButtonGradientDark { get { return Office2007ColorTable.outlookNavPanePressedOverflowButtonGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the center of the gradient used to paint the backcolor of a navpane item that is the currently selected navpane item
		/// </summary>
		public override Color OutlookNavPaneSelectedGroupHeaderGradientLight { get { return Office2007ColorTable.outlookNavPaneSelectedGroupHeaderGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the ends of the gradient used to paint the backcolor of a navpane item that is the currently selected navpane item
		/// </summary>
		public override Color OutlookNavPaneSelectedGroupHeaderGradientDark { get { return Office2007ColorTable.outlookNavPaneSelectedGroupHeaderGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the text of a navpane selected group header
		/// </summary>
		public override Color OutlookNavPaneSelectedGroupHeaderForecolor { get { return Office2007ColorTable.outlookNavPaneSelectedGroupHeaderForecolor[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the center of the gradient used to paint the backcolor of a selected overflow button
		/// </summary>
		public override Color OutlookNavPaneSelectedOverflowButtonGradientLight { get { return Office2007ColorTable.outlookNavPaneSelectedOverflowButtonGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the ends of the gradient used to paint the backcolor of a selected overflow button
		/// </summary>
		public override Color OutlookNavPaneSelectedOverflowButtonGradientDark { get { return Office2007ColorTable.outlookNavPaneSelectedOverflowButtonGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the center of the gradient used to paint the backcolor of the resizing splitter between the NavPane and the child toolbars
		/// </summary>
		public override Color OutlookNavPaneSplitterGradientLight { get { return Office2007ColorTable.outlookNavPaneSplitterGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the ends of the gradient used to paint the backcolor of the resizing splitter between the NavPane and the child toolbars
		/// </summary>
		public override Color OutlookNavPaneSplitterGradientDark { get { return Office2007ColorTable.outlookNavPaneSplitterGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the draw the 'darker' square of the splitter/grabhandle between the NavPane and the child toolbars
		/// </summary>
		public override Color OutlookNavPaneSplitterDarkSquare { get { return Office2007ColorTable.outlookNavPaneSplitterDarkSquare[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the draw the 'lighter' square of the splitter/grabhandle between the NavPane and the child toolbars
		/// </summary>
		public override Color OutlookNavPaneSplitterLightSquare { get { return Office2007ColorTable.outlookNavPaneSplitterLightSquare[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the draw the 'middle' square of the splitter/grabhandle between the NavPane and the child toolbars
		/// </summary>
		public override Color OutlookNavPaneSplitterMiddleSquare { get { return Office2007ColorTable.outlookNavPaneSplitterMiddleSquare[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the center of the gradient that would paint the backcolor of a NavPaneLabelItem's image and caption
		/// </summary>
		public override Color OutlookNavPaneLabelItemGradientLight { get { return Office2007ColorTable.outlookNavPaneLabelItemGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the ends of the gradient that would paint the backcolor of a NavPaneLabelItem's image and caption
		/// </summary>
		public override Color OutlookNavPaneLabelItemGradientDark { get { return Office2007ColorTable.outlookNavPaneLabelItemGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the foreback color of a NavPaneItem that has no image
		/// </summary>
		public override Color OutlookNavPaneItemWithNoImageForeColor { get { return Office2007ColorTable.outlookNavPaneItemWithNoImageForeColor[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the border of a popup menu
		/// </summary>
		public override Color PopupMenuBorder { get { return Office2007ColorTable.popupMenuBorder[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the center of a gradient that paints a dropped-down item in a popup menu
		/// </summary>
		public override Color PopupMenuToolOpenGradientLight { get { return Office2007ColorTable.popupMenuToolOpenGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the ends of a gradient that paints a dropped-down item in a popup menu
		/// </summary>
		public override Color PopupMenuToolOpenGradientDark { get { return Office2007ColorTable.popupMenuToolOpenGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the forecolor of an item in a popup menu that is dropped-down
		/// </summary>
		public override Color PopupMenuToolOpenForecolor { get { return Office2007ColorTable.popupMenuToolOpenForecolor[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the center of the gradient of a mouse-downed tool
		/// </summary>
		public override Color PressedGradientLight { get { return Office2007ColorTable.pressedGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the edges of the gradient of a mouse-downed tool
		/// </summary>
		public override Color PressedGradientDark { get { return Office2007ColorTable.pressedGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the center of the gradient of the background of a quick access customization button
		/// </summary>
		public override Color QuickCustomizeGradientLight { get { return Office2007ColorTable.quickCustomizeGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the edges of the gradient of the background of a quick access customization button
		/// </summary>
		public override Color QuickCustomizeGradientDark { get { return Office2007ColorTable.quickCustomizeGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the center of the gradient that paints a dropped-down quick access customization button area
		/// </summary>
		public override Color QuickCustomizeOpenGradientLight { get { return Office2007ColorTable.quickCustomizeOpenGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the ends of the gradient that paints a dropped-down quick access customization button area
		/// </summary>
		public override Color QuickCustomizeOpenGradientDark { get { return Office2007ColorTable.quickCustomizeOpenGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for painting a quick access customization button area that is dropped down and floating from the bar
		/// </summary>
		public override Color QuickCustomizeOpenFloating { get { return Office2007ColorTable.quickCustomizeOpenFloating[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for painting the 'lighter' vertical bars separating sections of popup menus and floating toolbars
		/// </summary>
		public override Color SeparatorLight { get { return Office2007ColorTable.separatorLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for painting the 'darker' vertical bars separating sections of popup menus and floating toolbars
		/// </summary>
		public override Color SeparatorDark { get { return Office2007ColorTable.separatorDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the edges of the gradient that paints the background of a taskpane group that is the current group and the control has focus
		/// </summary>
		public override Color TaskPaneActiveCaptionLight { get { return Office2007ColorTable.taskPaneActiveCaptionLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the center of the gradient that paints the background of a taskpane group that is the current group and the control has focus
		/// </summary>
		public override Color TaskPaneActiveCaptionDark { get { return Office2007ColorTable.taskPaneActiveCaptionDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the border of the taskpane
		/// </summary>
		public override Color TaskPaneBorder { get { return Office2007ColorTable.taskPaneBorder[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the backcolor of the taskpane content area
		/// </summary>
		public override Color TaskPaneContentArea { get { return Office2007ColorTable.taskPaneContentArea[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the backcolor of the taskpane navigation area
		/// </summary>
		public override Color TaskPaneNavigationArea { get { return Office2007ColorTable.taskPaneNavigationArea[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for painting the 'darker' vertical bars separating buttons of the taskpane navigation area
		/// </summary>
		public override Color TaskPaneNavigationToolSeparatorDark { get { return Office2007ColorTable.taskPaneNavigationToolSeparatorDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for painting the 'lighter' vertical bars separating buttons of the taskpane navigation area
		/// </summary>
		public override Color TaskPaneNavigationToolSeparatorLight { get { return Office2007ColorTable.taskPaneNavigationToolSeparatorLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the backcolor of the groupexpansion buttons of the taskpane
		/// </summary>
		public override Color TaskPaneScrollButton { get { return Office2007ColorTable.taskPaneScrollButton[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the border of the groupexpansion buttons of the taskpane
		/// </summary>
		public override Color TaskPaneScrollButtonBorder { get { return Office2007ColorTable.taskPaneScrollButtonBorder[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the 'tearaway' dashes in popup menus
		/// </summary>
		public override Color TearawayStrip { get { return Office2007ColorTable.tearawayStrip[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for painting the 'darker' corner shadows that highlighted tools have when they are in an UltraMenuBar or that pressed tools have when they're on UltraToolbars
		/// </summary>
		public override Color ToolbarCornerShadowDark { get { return Office2007ColorTable.toolbarCornerShadowDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for painting the 'lighter' corner shadows that highlighted tools have when they are in an UltraMenuBar or that pressed tools have when they're on UltraToolbars
		/// </summary>
		public override Color ToolbarCornerShadowLight { get { return Office2007ColorTable.toolbarCornerShadowLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for painting the 'middle' corner shadows that highlighted tools have when they are in an UltraMenuBar or that pressed tools have when they're on UltraToolbars
		/// </summary>
		public override Color ToolbarCornerShadowMedium { get { return Office2007ColorTable.toolbarCornerShadowMedium[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the edges of the gradient of a child ultratoolbar's background when it is not floating
		/// </summary>
		public override Color ToolbarGradientLight { get { return Office2007ColorTable.toolbarGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the center of the gradient of a child ultratoolbar's background when it is not floating
		/// </summary>
		public override Color ToolbarGradientDark { get { return Office2007ColorTable.toolbarGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the 'ControlContainerTool's that do not have a caption and are overlapping in a toolbar
		/// </summary>
		public override Color ToolbarUnderline { get { return Office2007ColorTable.toolbarUnderline[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the border of a tool that is not selected
		/// </summary>
		public override Color ToolBorder { get { return Office2007ColorTable.toolBorder[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the border of a highlighted tool that is not mouse-downed
		/// </summary>
		public override Color ToolBorderHighlight { get { return Office2007ColorTable.toolBorderHighlight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the border of a selected tool that is mouse-downed
		/// </summary>
		public override Color ToolBorderMouseDown { get { return Office2007ColorTable.toolBorderMouseDown[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the foreground of a disabled tool in UltraToolbarsManager or a disabled menu tool in UltraToolbarsManager and UltraMenuBar
		/// </summary>
		public override Color ToolDisabledForecolor { get { return Office2007ColorTable.toolDisabledForecolor[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the foreground of a tool in UltraToolbarsManager or a menu tool in UltraToolbarsManager and UltraMenuBar
		/// </summary>
		public override Color ToolForecolor { get { return Office2007ColorTable.toolForecolor[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the foreground of a tool that is being highlighted in UltraToolbarsManager or a menu tool in UltraToolbarsManager and UltraMenuBar
		/// </summary>
		public override Color ToolHighlightForecolor { get { return Office2007ColorTable.toolHighlightForecolor[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the foreground of a tool that is being highlighted and in mouse-down state in UltraToolbarsManager or a menu tool in UltraToolbarsManager and UltraMenuBar
		/// </summary>
		public override Color ToolHighlightPressedForecolor { get { return Office2007ColorTable.toolHighlightPressedForecolor[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the border of an ultratooltipmanager
		/// </summary>
		public override Color ToolTipBorder { get { return Office2007ColorTable.toolTipBorder[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the center of the gradient of the background of an ultratooltipmanager
		/// </summary>
		public override Color ToolTipGradientLight { get { return Office2007ColorTable.toolTipGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the edges of the gradient of the background of an ultratooltipmanager
		/// </summary>
		public override Color ToolTipGradientDark { get { return Office2007ColorTable.toolTipGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Returns the color to use for the forecolor of an ultratooltipmanager's text
		/// </summary>
		public override Color ToolTipForecolor { get { return Office2007ColorTable.toolTipForecolor[Office2007ColorTable.colorScheme]; } }

		#endregion //Public Properties

		#region New Public Properties - not existing on the base color table

		/// <summary>
		/// Border color of the text/value editor area
		/// </summary>
		public Color EditorBorder { get { return Office2007ColorTable.editorBorder[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// BackColor of the text/value editor area
		/// </summary>
		public Color EditorBackColor { get { return Office2007ColorTable.editorBackColor[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// BackColor of the disabled text/value editor area
		/// </summary>
		public Color EditorBackColorDisabled { get { return Office2007ColorTable.editorBackColorDisabled[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// BackColor of the active text/value editor area
		/// </summary>
		public Color EditorActiveBackColor { get { return Office2007ColorTable.editorActiveBackColor[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// ForeColor of the text/value editor area
		/// </summary>
		public Color EditorForeColor { get { return Office2007ColorTable.editorForeColor[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// ForeColor of the disabled text/value editor area
		/// </summary>
		public Color EditorForeColorDisabled { get { return Office2007ColorTable.editorForeColorDisabled[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Border of the active text/value editor button
		/// </summary>
		public Color EditorButtonActiveBorder { get { return Office2007ColorTable.editorButtonActiveBorder[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Border of the pressed text/value editor button
		/// </summary>
		public Color EditorButtonPressedBorder { get { return Office2007ColorTable.editorButtonPressedBorder[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Light part of the active text/value editor gradient
		/// </summary>
		public Color EditorButtonActiveGradientLight { get { return Office2007ColorTable.editorButtonActiveGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Dark part of the active text/value editor gradient
		/// </summary>
		public Color EditorButtonActiveGradientDark { get { return Office2007ColorTable.editorButtonActiveGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Light part of the text/value editor gradient
		/// </summary>
		public Color EditorButtonGradientLight { get { return Office2007ColorTable.editorButtonGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Dark part of the text/value editor gradient
		/// </summary>
		public Color EditorButtonGradientDark { get { return Office2007ColorTable.editorButtonGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Light part of the pressed text/value editor gradient
		/// </summary>
		public Color EditorButtonPressedGradientLight { get { return Office2007ColorTable.editorButtonPressedGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Dark part of the pressed text/value editor gradient
		/// </summary>
		public Color EditorButtonPressedGradientDark { get { return Office2007ColorTable.editorButtonPressedGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Light part of the Spin up button gradient
		/// </summary>
		public Color EditorSpinUpButtonGradientLight { get { return Office2007ColorTable.editorSpinUpButtonGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Dark part of the Spin up button gradient
		/// </summary>
		public Color EditorSpinUpButtonGradientDark { get { return Office2007ColorTable.editorSpinUpButtonGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Light part of the Spin down button gradient
		/// </summary>
		public Color EditorSpinDownButtonGradientLight	{ get { return Office2007ColorTable.editorSpinDownButtonGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Dark part of the Spin down button gradient
		/// </summary>
		public Color EditorSpinDownButtonGradientDark { get { return Office2007ColorTable.editorSpinDownButtonGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Dropdown button editor arrow color
		/// </summary>
		public Color EditorDropDownButtonArrow { get { return Office2007ColorTable.editorDropDownButtonArrow[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Color of the Spin up/down button editor arrow
		/// </summary>
		public Color EditorSpinButtonArrow { get { return Office2007ColorTable.editorSpinButtonArrow[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Color of the Spin up/down active button editor arrow
		/// </summary>
		public Color EditorSpinButtonActiveArrow { get { return Office2007ColorTable.editorSpinButtonActiveArrow[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Inside border of the active editor button
		/// </summary>
		public Color EditorButtonActiveBorderInner { get { return Office2007ColorTable.editorButtonActiveBorderInner[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Inside border of the pressed editor button
		/// </summary>
		public Color EditorButtonPressedBorderInner { get { return Office2007ColorTable.editorButtonPressedBorderInner[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Background Color of the Button 
		/// </summary>
		public Color ButtonBackColor { get { return Office2007ColorTable.buttonBackColor[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Border Color of the Button 
		/// </summary>
		public Color ButtonBorderColor { get { return Office2007ColorTable.buttonBorderColor[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Default font color of the Button
		/// </summary>
		public Color ButtonForeColor { get { return Office2007ColorTable.buttonForeColor[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Font color of the disabled Button
		/// </summary>
		public Color ButtonForeColorDisabled { get { return Office2007ColorTable.buttonForeColorDisabled[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Font color of the enabled and highlighted/enabled active button
		/// </summary>
		public Color ButtonForeColorHighlight { get { return Office2007ColorTable.buttonForeColorHighlight[Office2007ColorTable.colorScheme]; } }
	
		/// <summary>
		/// Dark part of the highlighted button gradient
		/// </summary>
		public Color ButtonHighlightGradientDark { get { return Office2007ColorTable.buttonHighlightGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Light part of the highlighted button gradient
		/// </summary>
		public Color ButtonHighlightGradientLight { get { return Office2007ColorTable.buttonHighlightGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Dark part of the highlighted button border gradient
		/// </summary>
		public Color ButtonHighlightBorderGradientDark { get { return Office2007ColorTable.buttonHighlightBorderGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Light part of the highlighted button border gradient
		/// </summary>
		public Color ButtonHighlightBorderGradientLight { get { return Office2007ColorTable.buttonHighlightBorderGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Color of the inner highlighted button border
		/// </summary>
		public Color ButtonHighlightBorderInner { get { return Office2007ColorTable.buttonHighlightBorderInner[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Color of the fake highlighted button glow
		/// </summary>
		public Color ButtonHighlightGlow { get { return Office2007ColorTable.buttonHighlightGlow[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Dark part of the Pressed button gradient
		/// </summary>
		public Color ButtonPressedGradientDark { get { return Office2007ColorTable.buttonPressedGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Light part of the Pressed button gradient
		/// </summary>
		public Color ButtonPressedGradientLight { get { return Office2007ColorTable.buttonPressedGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Dark part of the pressed button border gradient
		/// </summary>
		public Color ButtonPressedBorderGradientDark { get { return Office2007ColorTable.buttonPressedBorderGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Light part of the pressed button border gradient
		/// </summary>
		public Color ButtonPressedBorderGradientLight { get { return Office2007ColorTable.buttonPressedBorderGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Color of the inner pressed button border
		/// </summary>
		public Color ButtonPressedBorderInner { get { return Office2007ColorTable.buttonPressedBorderInner[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Color of the fake pressed button glow
		/// </summary>
		public Color ButtonPressedGlow { get { return Office2007ColorTable.buttonPressedGlow[Office2007ColorTable.colorScheme]; } }
		
		/// <summary>
		/// Dark part of the Checked button gradient
		/// </summary>
		public Color ButtonCheckedGradientDark { get { return Office2007ColorTable.buttonCheckedGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Light part of the Checked button gradient
		/// </summary>
		public Color ButtonCheckedGradientLight { get { return Office2007ColorTable.buttonCheckedGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Dark part of the checked button border gradient
		/// </summary>
		public Color ButtonCheckedBorderGradientDark { get { return Office2007ColorTable.buttonCheckedBorderGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Light part of the checked button border gradient
		/// </summary>
		public Color ButtonCheckedBorderGradientLight { get { return Office2007ColorTable.buttonCheckedBorderGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Color of the inner checked button border
		/// </summary>
		public Color ButtonCheckedBorderInner { get { return Office2007ColorTable.buttonCheckedBorderInner[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Color of the fake checked button glow
		/// </summary>
		public Color ButtonCheckedGlow { get { return Office2007ColorTable.buttonCheckedGlow[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Color of the border of image on a context menu
		/// </summary>
		public Color ContextMenuImageBorderColor { get { return Office2007ColorTable.contextMenuImageBorderColor[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Dark part of the Ribbon Group button gradient
		/// </summary>
		public Color RibbonGroupButtonGradientDark { get { return Office2007ColorTable.ribbonGroupButtonGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Light part of the Ribbon Group button gradient
		/// </summary>
		public Color RibbonGroupButtonGradientLight { get { return Office2007ColorTable.ribbonGroupButtonGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Border color of the ribbon group button
		/// </summary>
		public Color RibbonGroupButtonBorderColor { get { return Office2007ColorTable.ribbonGroupButtonBorderColor[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Border color of the ribbon group button. Used as a second button border
		/// </summary>
		public Color RibbonGroupButtonBorderColor2 { get { return Office2007ColorTable.ribbonGroupButtonBorderColor2[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// The dark inside border of the ribbon group button
		/// </summary>
		public Color RibbonGroupButtonBorderInner { get { return Office2007ColorTable.ribbonGroupButtonBorderInner[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Dark part of the Ribbon Group button gradient when tracked
		/// </summary>
		public Color RibbonGroupButtonHotTrackedGradientDark { get { return Office2007ColorTable.ribbonGroupButtonHotTrackedGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Light part of the Ribbon Group button gradient when tracked
		/// </summary>
		public Color RibbonGroupButtonHotTrackedGradientLight { get { return Office2007ColorTable.ribbonGroupButtonHotTrackedGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Border color of the ribbon group button when tracked
		/// </summary>
		public Color RibbonGroupButtonHotTrackedBorderColor { get { return Office2007ColorTable.ribbonGroupButtonHotTrackedBorderColor[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Border color of the ribbon group button. Used as a second button border when the button is tracked
		/// </summary>
		public Color RibbonGroupButtonHotTrackedBorderColor2 { get { return Office2007ColorTable.ribbonGroupButtonHotTrackedBorderColor2[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// The dark inside border of the ribbon group button when tracked
		/// </summary>
		public Color RibbonGroupButtonHotTrackedBorderInner { get { return Office2007ColorTable.ribbonGroupButtonHotTrackedBorderInner[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Dark part of the Ribbon Group button gradient when pressed
		/// </summary>
		public Color RibbonGroupButtonPressedGradientDark { get { return Office2007ColorTable.ribbonGroupButtonPressedGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Light part of the Ribbon Group button gradient when pressed
		/// </summary>
		public Color RibbonGroupButtonPressedGradientLight { get { return Office2007ColorTable.ribbonGroupButtonPressedGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Border color of the ribbon group button when pressed
		/// </summary>
		public Color RibbonGroupButtonPressedBorderColor { get { return Office2007ColorTable.ribbonGroupButtonPressedBorderColor[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Border color of the ribbon group button. Used as a second button border when the button is pressed
		/// </summary>
		public Color RibbonGroupButtonPressedBorderColor2 { get { return Office2007ColorTable.ribbonGroupButtonPressedBorderColor2[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// The dark inside border of the ribbon group button when pressed
		/// </summary>
		public Color RibbonGroupButtonPressedBorderInner { get { return Office2007ColorTable.ribbonGroupButtonPressedBorderInner[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Dark part of the Button Group gradient
		/// </summary>
		public Color ButtonGroupGradientDark { get { return Office2007ColorTable.buttonGroupGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Light part of the Button Group button gradient
		/// </summary>
		public Color ButtonGroupGradientLight { get { return Office2007ColorTable.buttonGroupGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Border color of the button group
		/// </summary>
		public Color ButtonGroupBorderColor { get { return Office2007ColorTable.buttonGroupBorderColor[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Border color of the button group. Used as a second border color
		/// </summary>
		public Color ButtonGroupBorderColor2 { get { return Office2007ColorTable.buttonGroupBorderColor2[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// The dark inside border of the button group
		/// </summary>
		public Color ButtonGroupBorderInner { get { return Office2007ColorTable.buttonGroupBorderInner[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Separator dark color for the ButtonGroup
		/// </summary>
		public Color ButtonGroupSeparatorDark { get { return Office2007ColorTable.buttonGroupSeparatorDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Separator light color for the ButtonGroup
		/// </summary>
		public Color ButtonGroupSeparatorLight { get { return Office2007ColorTable.buttonGroupSeparatorLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Dark part of the ribbon caption button gradient when tracked
		/// </summary>
		public Color RibbonCaptionButtonHotTrackedGradientDark { get { return Office2007ColorTable.ribbonCaptionButtonHotTrackedGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Light part of the ribbon caption button gradient when tracked
		/// </summary>
		public Color RibbonCaptionButtonHotTrackedGradientLight { get { return Office2007ColorTable.ribbonCaptionButtonHotTrackedGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Border color of the ribbon caption button when tracked
		/// </summary>
		public Color RibbonCaptionButtonHotTrackedBorderColor { get { return Office2007ColorTable.ribbonCaptionButtonHotTrackedBorderColor[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Border color of the ribbon caption button. Used as a second button border when the button is tracked
		/// </summary>
		public Color RibbonCaptionButtonHotTrackedBorderColor2 { get { return Office2007ColorTable.ribbonCaptionButtonHotTrackedBorderColor2[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// The dark inside border on the ribbon caption button when tracked
		/// </summary>
		public Color RibbonCaptionButtonHotTrackedBorderInner { get { return Office2007ColorTable.ribbonCaptionButtonHotTrackedBorderInner[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Dark part of the ribbon caption button gradient when pressed
		/// </summary>
		public Color RibbonCaptionButtonPressedGradientDark { get { return Office2007ColorTable.ribbonCaptionButtonPressedGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Light part of the ribbon caption button gradient when pressed
		/// </summary>
		public Color RibbonCaptionButtonPressedGradientLight { get { return Office2007ColorTable.ribbonCaptionButtonPressedGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Border color of the ribbon caption button when pressed
		/// </summary>
		public Color RibbonCaptionButtonPressedBorderColor { get { return Office2007ColorTable.ribbonCaptionButtonPressedBorderColor[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Border color of the ribbon caption button. Used as a second button border when the button is pressed
		/// </summary>
		public Color RibbonCaptionButtonPressedBorderColor2 { get { return Office2007ColorTable.ribbonCaptionButtonPressedBorderColor2[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// The dark inside border of the ribbon caption button when pressed
		/// </summary>
		public Color RibbonCaptionButtonPressedBorderInner { get { return Office2007ColorTable.ribbonCaptionButtonPressedBorderInner[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// The pressed border color of the Pager button. Used as a second border color
		/// </summary>
		public Color PagerButtonPressedBorderColor2 { get { return Office2007ColorTable.pagerButtonPressedBorderColor2[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// The pressed border color of the Pager button
		/// </summary>
		public Color PagerButtonPressedBorderColor { get { return Office2007ColorTable.pagerButtonPressedBorderColor[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// The light pressed color of the Pager button
		/// </summary>
		public Color PagerButtonPressedGradientLight { get { return Office2007ColorTable.pagerButtonPressedGradientLight[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// The dark pressed color of the Pager button
		/// </summary>
		public Color PagerButtonPressedGradientDark { get { return Office2007ColorTable.pagerButtonPressedGradientDark[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// The border hottracked color of the Pager button. Used as a second border color.
		/// </summary>
		public Color PagerButtonHotTrackedBorderColor2 { get { return Office2007ColorTable.pagerButtonHotTrackedBorderColor2[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// The border hottracked color of the Pager button
		/// </summary>
		public Color PagerButtonHotTrackedBorderColor { get { return Office2007ColorTable.pagerButtonHotTrackedBorderColor[Office2007ColorTable.colorScheme]; } }

		/// <summary>
		/// Light HotTracked gradient of the Pager button
		/// </summary>
		public Color PagerButtonHotTrackedGradientLight { get { return Office2007ColorTable.pagerButtonHotTrackedGradientLight[Office2007ColorTable.colorScheme]; } }

		#endregion
	}
}
