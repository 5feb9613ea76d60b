using System;
using System.Drawing;
using System.Security;
using System.Security.Permissions;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// Drop-down button shown on the ribbon's quick access toolbar; its menu is built by the quick
    /// access toolbar itself rather than by this class.
    /// </summary>
    internal partial class QatQuickCustomizeTool : QuickCustomizeToolBase
    {
        /// <summary>
        /// The toolbar is passed straight to the base; Clone relies on this to give copies the same
        /// toolbar.
        /// </summary>
        internal QatQuickCustomizeTool(UltraToolbarBase toolbar)
            : base(toolbar)
        {
        }

        #region Private Methods

        /// <summary>
        /// Population is delegated so that CreateMenuAgent and RefreshDropDownContents fill the
        /// menu the same way.
        /// </summary>
        private void AddMenuItemsToAgent(MenuAgentBase menuAgent)
        {
            this.ToolbarsManager.Ribbon.QuickAccessToolbar.AddQatMenuItems(menuAgent, this);
        }

        #endregion Private Methods

        #region Base Overrides

        #region CalculateLogicalSizeOfToolInstance

        /// <summary>
        /// Calculates the logical size of an instance of the tool (taking into 
        /// account its spin, edit, logical size)
        /// </summary>
        /// <returns>The size of the tool in logical pixels</returns>
        protected internal override Size CalculateLogicalSizeOfToolInstance()
        {
            // Size is the larger of the normal and bumped glyphs, so the button keeps one size
            // whether or not tools overflow. For example, 9x5 and 11x7 glyphs with a 6 pixel image
            // height give a 11x7 base before padding.
            UltraToolbarBase owningToolbar = this.OwningToolbarInternal;
            // Without a manager there are no glyph bitmaps to measure, so the base size is used.
            UltraToolbarsManager manager = this.ToolbarsManagerInControl;
            if (manager != null)
            {
                Image image = manager.GetCustomize2007Bitmap(owningToolbar);
                Image bumpedImage = manager.GetCustomizeBumped2007Bitmap(owningToolbar);
                // Taking the maximum keeps the button from resizing when the glyph swaps between
                // the normal and bumped states.
                int width = Math.Max(image.Width, bumpedImage.Width);
                int height = Math.Max(image.Height, bumpedImage.Height);
                // The resolved image height is a floor so the button lines up with other quick
                // access tools.
                height = Math.Max(height, this.ImageSizeResolved.Height);
                // Adds one pixel of padding each side plus a border each side; with a border width
                // of 1 an 11 pixel glyph becomes 15 wide.
                width = width + 2 + (2 * DEFAULT_BORDER_WIDTH);
                height = height + 2 + (2 * DEFAULT_BORDER_WIDTH);
                // When MS colors are present the width gets two extra pixels.
                if (manager.MSColors != null)
                    width += 2;
                return new Size(width, height);
            }
            else // otherwise defer to base class
                return base.CalculateLogicalSizeOfToolInstance();
        }

        #endregion // CalculateLogicalSizeOfToolInstance

        #region Clone

        /// <summary>
        /// Creates a clone of the tool
        /// </summary>
        /// <returns>The tool object as a tool instance</returns>
        protected internal override ToolBase Clone(bool cloneNewInstance)
        {
            // The copy is built on the same toolbar, and its settings come from InitializeFrom.
            QatQuickCustomizeTool clone = new QatQuickCustomizeTool(this.Toolbar);
            clone.InitializeFrom(this, cloneNewInstance);
            return clone;
        }

        #endregion //Clone

        #region CreateMenuAgent

        [StrongNameIdentityPermissionAttribute(SecurityAction.InheritanceDemand, PublicKey = "002400000480000094000000060200000024000052534131000400000100010001AFA6285B0AF5CDD03AA2B6FDAF33FC4759CF9CD9BCF8B778AE60B9FCF71FC8126B78DBF930519614013B7999297907DD9C00BCC487A14F4C6733FE9ADB96C053F005D7148F1666FCB882A0F9BA4307C85694B3322889DAB357AD5CEFD72CCC45E1B6973BDD2F15B2A300077B8D9DE30739200887C5407C8A68C90345CBC4F1")]
        internal override MenuAgentBase CreateMenuAgent()
        {
            // The specific agent type matters: menu item text checks for
            // QatQuickCustomizeMenuAgent to choose the customize wording.
            QatQuickCustomizeMenuAgent menuAgent = new QatQuickCustomizeMenuAgent(this);

            this.AddMenuItemsToAgent(menuAgent);
            
            return menuAgent;
        }
        #endregion // CreateMenuAgent

        #region DefaultToolTipText

        internal override string DefaultToolTipText
        {
            get
            {
                // When tools have been bumped off the bar the button also gives access to them, so
                // it uses a different tooltip.
                if (this.Toolbar.ToolsHaveBeenBumped)
                    return this.ToolbarsManager.QatQuickCustomizeToolTipBumped;

                return this.ToolbarsManager.QatQuickCustomizeToolTip;

            }
        }

        #endregion // DefaultToolTipText

        #region DrawAsActive
        
        /// <summary>
        /// Kept active while the drop-down is open so the button does not lose its highlight when
        /// the mouse moves into the menu.
        /// </summary>
        protected internal override bool DrawAsActive
        {
            get
            {
                // if we are open then always return true
                if (this.IsOpen)
                    return true;

                return base.DrawAsActive;
            }
        }
        
        #endregion // DrawAsActive

        #region IsPressed
        
        /// <summary>
        /// Stays drawn pressed for as long as its drop-down is open.
        /// </summary>
        protected internal override bool IsPressed
        {
            get
            {
                // if we are open then always return true
                if (this.IsOpen)
                    return true;

                return base.IsPressed;
            }
        }

        #endregion // IsPressed

        #endregion // Base Overrides

        #region ToolUIElement Methods

        #region GetToolbarUIElement

        protected override Infragistics.Win.UIElement GetToolbarUIElement( ToolBase tool, Infragistics.Win.UIElement parentElement, Infragistics.Win.UIElement previousElement, bool drawAsActive, bool drawAsPressed)
        {
            QatQuickCustomizeToolUIElement element = null;

			// Only an element of exactly this type is reused; a subclass instance would be
			// replaced.
			if (previousElement!=null &&
				previousElement.GetType() == typeof(QatQuickCustomizeToolUIElement))
				element = previousElement as QatQuickCustomizeToolUIElement;

			// An element from another parent cannot be reused because its position belongs to that
			// parent.
			if ( element == null || element.Parent != parentElement )
				element = new QatQuickCustomizeToolUIElement( parentElement, this );
			else
				element.Initialize(this);

            return element;
        }

        #endregion //GetToolbarUIElement

        #region GetToolbarUIElementType

        protected internal override System.Type GetToolbarUIElementType()
        {
            return typeof(QatQuickCustomizeToolUIElement);
        }

        #endregion //GetToolbarUIElementType

        #endregion // ToolUIElement Methods

        #region Properties

        /// <summary>
        /// This button is never shown on vertical toolbars.
        /// </summary>
        protected internal override bool IsVisibleOnVerticalToolbars
        {
            get
            {
                return false;
            }
        }

        #endregion Properties

        #region Methods

        #region RefreshDropDownContents

        // Added support to refresh an open menu agent
        protected internal override void RefreshDropDownContents()
        {
            // save the active menu item so we can set it in the new agent
            MenuItemBase activeMenuItem = this.MenuAgent.ActiveMenuItem;

            // re-intialize the menu agent
            this.MenuAgent.ReInitialize();

            // call into the tool to repopulate the menu agent
            this.AddMenuItemsToAgent(this.MenuAgent);

            // if we are open, we need to 
            if (this.IsOpen)
            {
                // if we had a menu item activated and there is no
                // active menu item, see if can find an menu item to
                // put teh active state back on. This will happen with for 
                // Undo/Redo which change the text of the items but don't
                // delete them so we can find the item and re-activated it
                if (activeMenuItem != null &&
                    this.MenuAgent.ActiveMenuItem == null)
                {
                    // The first item matching by IsSameMenuItem gets the activation back, since
                    // the old item object is gone after ReInitialize.
                    foreach (MenuItemBase menuItem in this.MenuAgent.MenuItems)
                    {
                        if (menuItem.IsSameMenuItem(activeMenuItem))
                        {
                            menuItem.Activate();
                            break;
                        }
                    }
                }

                // Size is recalculated after repopulating because item text, and so width, may
                // have changed.
                this.MenuAgent.RecalculateDropdownSize();

                // dirty the child elements on the menu agent's control element
                this.MenuAgent.PopupControl.ControlElement.DirtyChildElements(true);

                // repaint the popup
                this.MenuAgent.PopupControl.Update();

            }
        }

        #endregion // RefreshDropDownContents
        #endregion //Methods

        #region ResolveAppearancePhaseDefaults

        internal override void ResolveAppearancePhaseDefaults(ref ToolBase.ResolveAppearancePhaseInfo phaseInfo, ref AppearanceData appearance, ref AppearancePropFlags requestedProps)
        {
            // unresolved ForeColor lets you fine tune the default ForeColor
            // of the popup items. If it's unresolved when you hit the ToolOwner
            // phase of app style resolution, meaning nobody along the chain
            // set this property, then we should provide a default ForeColor.
            // Make sure to use the same ForeColor we use for the image in the draw method
            if (   phaseInfo.Phase == ToolBase.AppearanceResolutionPhase.ToolOwner
                && 0 != (requestedProps & AppearancePropFlags.ForeColor))
            {
                // Same colour as the white-to-ForeColor remap in
                // QatQuickCustomizeToolUIElement.DrawImage, so glyph and default text colour
                // match.
                appearance.ForeColor = Office2007ColorTable.Colors.RibbonQATGlyphDark;
                // Clearing the flag stops the later phases and the base from overriding this
                // default.
                requestedProps &= ~AppearancePropFlags.ForeColor;
            }

            base.ResolveAppearancePhaseDefaults(ref phaseInfo, ref appearance, ref requestedProps);
        }

        #endregion // ResolveAppearancePhaseDefaults

        #region Implementation of IUIRole

        /// <summary>
        /// Gets an object that provides the default app styling role for use on PopupMenu instances ###EXPERIMENTAL###
        /// </summary>
        /// <value>An enumeration value.</value>
        /// <remarks>
        /// <p class="note"><b>Note:</b> This API is experimental and may change base upon customer feedback.</p>
        /// <para class="body">
        /// The default value of the UIRoleOnMenus property is null. This allows you to control the role when specific menus are created.
        /// </para>
        /// <para class="body">
        /// The UltraWinToolbarsManager, Ribbon, PopupMenuTool and PopupGalleryTool all implement the IUIRole interface. In addition to getting a
        /// UIRoleOnMenus, the tools also react to Role properties from the managers they are hosted on.
        /// </para>
        /// <para class="body">
        /// For a given Tool, if the role for the <see cref="IUIRole.LookupMenuRole"/> functions 
        /// find a role that has a non-null UIRoleOnMenus property, they will call the GetRoleForPopupMenu function on that context. In this process, 
        /// the Group context's UIRoleOnMenus will be checked first, then the Tool's and finally the Manager's. However, if a UIRole property is set on the Group or Tool, the 
        /// UIRoleOnMenus property on tose UIRole instances will not be considered as the UIRole instance will no longer fall in the chain of the AppearanceProvider classes.
        /// </para>
        /// </remarks>
        public override UIRole UIRoleOnMenus{ get { return null; } }

        /// <summary>
        /// Gets an object that provides the default app styling role for use on Ribbon Groups###EXPERIMENTAL###
        /// </summary>
        /// <remarks>
        /// <p class="note"><b>Note:</b> This API is experimental and may change base upon customer feedback.</p>
        /// <para class="body">
        /// The default value of the UIRoleOnRibbonGroups property is null. This allows you to control the role when specific ribbon groups are created.
        /// </para>
        /// <para class="body">
        /// The UltraWinToolbarsManager, Ribbon, PopupMenuTool and PopupGalleryTool all implement the IUIRole interface. In addition to getting a
        /// UIRoleOnRibbonGroups, the tools also react to Role properties from the managers they are hosted on.
        /// </para>
        /// </remarks>
        public override UIRole UIRoleOnRibbonGroups { get { return null; } }

        /// <summary>
        /// Gets an object that provides the default app styling role for use on toolbars###EXPERIMENTAL###
        /// </summary>
        /// <remarks>
        /// <p class="note"><b>Note:</b> This API is experimental and may change base upon customer feedback.</p>
        /// <para class="body">
        /// The default value of the UIRoleOnToolbars property is null. This allows you to control the role when specific toolbars are created.
        /// </para>
        /// <para class="body">
        /// The UltraWinToolbarsManager, Ribbon, PopupMenuTool and PopupGalleryTool all implement the IUIRole interface. In addition to getting a
        /// UIRoleOnToolbars, the tools also react to Role properties from the managers they are hosted on.
        /// </para>
        /// </remarks>
        public override UIRole UIRoleOnToolbars 
        {
            get 
            {
                // Without a manager no app style role can be looked up, so none is returned.
                UltraToolbarsManager tbm = this.ToolbarsManagerInControl;
                if (null == tbm)
                    return null;

                return StyleUtils.GetRole(tbm, StyleUtils.Role.QatItemQuickCustomize);
            }
        }

        #endregion // Implementation of IUIRole

        #region QatQuickCustomizeToolAccessibleObject

        /// <summary>
        /// The accessible object usedto provide accessibility information about the instance.
        /// </summary>
        public partial class QatQuickCustomizeToolAccessibleObject : ToolAccessibleObject
        {
            /// <summary>
            /// Kept so the accessible object has a typed reference to its tool.
            /// </summary>
            private QatQuickCustomizeTool qatQuickCustomizeTool = null;

            #region Constructor
            /// <summary>
            /// Initializes an new instance of <see cref="QatQuickCustomizeTool.QatQuickCustomizeToolAccessibleObject"/> object
            /// </summary>
            /// <param name="qatQuickCustomizeTool">QATQuickCustomizeTool instance to provide custom accessibilty.</param>			
            public QatQuickCustomizeToolAccessibleObject(QatQuickCustomizeTool qatQuickCustomizeTool)
                : base(qatQuickCustomizeTool)
            {
                this.qatQuickCustomizeTool = qatQuickCustomizeTool;
            }
            #endregion Constructor

            #region Name
            /// <summary>
            /// Gets or sets the object's name. 
            /// </summary>
            public override string Name
            {
                get
                {
                    // A name set explicitly wins; otherwise a localized default name is returned,
                    // so screen readers never get an empty name.
                    string name = base.Name;
                    if (name != null && name.Length > 0)
                        return name;
                    else
                        return SR.GetString("AccessibleName_QatQuickCustomizeTool");
                }

                set
                {
                    base.Name = value;
                }
            }

            #endregion //Name

            #region Navigate
            /// <summary>
            /// Navigates to another accessible object. 
            /// </summary>
            /// <param name="navdir">One of the <see cref="AccessibleNavigation"/> values.</param>
            public override System.Windows.Forms.AccessibleObject Navigate(System.Windows.Forms.AccessibleNavigation navdir)
            {
                // This tool has no accessible children, so first and last child give null.
                switch (navdir)
                {
                    case System.Windows.Forms.AccessibleNavigation.FirstChild:
                    case System.Windows.Forms.AccessibleNavigation.LastChild:

                        return null;

                    case System.Windows.Forms.AccessibleNavigation.Up:
                    case System.Windows.Forms.AccessibleNavigation.Down:
                    case System.Windows.Forms.AccessibleNavigation.Left:
                    case System.Windows.Forms.AccessibleNavigation.Right:
                    case System.Windows.Forms.AccessibleNavigation.Next:
                    case System.Windows.Forms.AccessibleNavigation.Previous:

                        // Moving between siblings is handled by the ribbon, which knows where this
                        // button sits among its accessible items.
                        return (this.Tool.ToolbarsManager.Ribbon.Navigate(RibbonAccessibleChildItem.QATQuickCustomizeTool, navdir));

                    default:

                        return null;
                }
            }
            #endregion //Navigate

            #region Parent
            /// <summary>
            /// Gets the object's parent.
            /// </summary>
            public override AccessibleObject Parent
            {
                get
                {
                    //Return the Ribbon accessible object, so as to navigate to the parent
                    //tab instead of navigating directly to the Ribbon.
                    return this.Tool.ToolbarsManager.Ribbon.AccessibilityObject;
                }
            }
            #endregion //Parent
        }
        #endregion //QatQuickCustomizeToolAccessibleObject

        #region CreateAccessibilityInstance
        /// <summary>
        /// Returns the instance of the class that derives from <see cref="ToolBase.ToolAccessibleObject" />
        /// </summary>
        /// <returns>Instance of the object that derives from ToolAccessibleObject</returns>
        protected internal override AccessibleObject CreateAccessibilityInstance()
        {
            // Returns the wrapper's AccessibleObject, not the wrapper itself.
            return (new QatQuickCustomizeToolAccessibleObject(this)).AccessibleObject;
        }
        #endregion //CreateAccessibilityInstance
    }
}
