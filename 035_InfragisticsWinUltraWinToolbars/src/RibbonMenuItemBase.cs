using System;
using System.Security;
using System.Security.Permissions;
using System.Windows;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// Base for the ribbon's fixed menu commands; items are disabled whenever the ribbon is not
    /// visible.
    /// </summary>
    internal abstract partial class RibbonMenuItemBase : SpecialCommandMenuItemBase
    {
        #region Member variable

        private bool isFirstInGroup;

        #endregion //Member variable

        #region Constructor
        internal RibbonMenuItemBase(MenuAgentBase menuAgent, bool isFirstInGroup)
            : base(menuAgent)
        {
            // Stored at construction; IsFirstInGroup uses it to decide on a separator above the
            // item.
            this.isFirstInGroup = isFirstInGroup;
        }
        #endregion //Constructor

        #region Base Overrides
        #region Enabled
        /// <summary>
        /// Indicates whether the menu item is enabled.
        /// </summary>
        protected internal override bool Enabled
        {
            get
            {
                return this.ToolbarsManager.Ribbon.VisibleResolved;
            }
        }
        #endregion //Enabled

        #region IsFirstInGroup
        /// <summary>
        /// Indicates if the item should have a separator drawn above it.
        /// </summary>
        protected internal override bool IsFirstInGroup
        {
            get
            {
                return this.isFirstInGroup;
            }
        }
        #endregion

        #endregion

        #region Methods
        #region IsSameMenuItem
        /// <summary>
        /// Verifies if the menu item given was derived from this menu item class, meaning they are the same.
        /// </summary>
        /// <param name="menuItem">the item to verify</param>
        /// <returns></returns>
        internal override bool IsSameMenuItem(MenuItemBase menuItem)
        {
            // Compare the types since the ribbon calls this method with the same
            // type instance of menu item.
            RibbonMenuItemBase ribbonItem = menuItem as RibbonMenuItemBase;
            // Matching is by exact runtime type, so any two items of one class count as the same.
            // Menu refresh uses this to restore activation.
            return null != ribbonItem && ribbonItem.GetType() == this.GetType();
        }
        #endregion //IsSameMenuItem
        #endregion //Methods
    }
    /// <summary>
    /// Toggles the quick access toolbar between above and below the ribbon.
    /// </summary>
    internal partial class QuickAccessToolbarPositionMenuItem : RibbonMenuItemBase
    {
        #region Constructors

        internal QuickAccessToolbarPositionMenuItem(MenuAgentBase menuAgent, bool isFirstInGroup)
            : base(menuAgent, isFirstInGroup)
        {
        }
        #endregion //Constructors

        #region Base Overrides

        protected override UIElement GetMenuUIElement(UIElement parentElement, UIElement previousElement)
        {
            QuickAccessToolbarPositionUIElement element = previousElement as QuickAccessToolbarPositionUIElement;

			// Previous element is reused when it is of this type and is always reinitialized.
			if (element == null)
				element = new QuickAccessToolbarPositionUIElement(parentElement, this);

            element.InitializeElement(this, parentElement);

            return element;
        }

        /// <summary>
        /// Returns the type of the UIElement associated with the current tool.
        /// </summary>
        /// <returns>System.Type</returns>
        protected internal override System.Type GetMenuUIElementType()
        {
            return typeof(QuickAccessToolbarPositionUIElement);
        }

        #region OnClick

        /// <summary>
        /// Called when the menu item is clicked.
        /// </summary>
        protected internal override void OnClick()
        {
            // Menus close and focus is cleared before the location changes, so no open popup or
            // focused item points at the old layout.
            this.ToolbarsManager.CloseAllOpenToolbarSubmenus();
            this.MenuAgent.CloseDropDown(false);
            this.ToolbarsManager.Ribbon.ClearItemWithFocus();

            // Any location other than BelowRibbon moves the bar below; only BelowRibbon moves it
            // back above.
            if (this.ToolbarsManager.Ribbon.QuickAccessToolbar.Location != QuickAccessToolbarLocation.BelowRibbon)
                this.ToolbarsManager.Ribbon.QuickAccessToolbar.Location = QuickAccessToolbarLocation.BelowRibbon;
            else
                this.ToolbarsManager.Ribbon.QuickAccessToolbar.Location = QuickAccessToolbarLocation.AboveRibbon;

            // The event is raised after the new location is set, so handlers see the final
            // position.
            QuickAccessToolbarModifiedEventArgs e = new QuickAccessToolbarModifiedEventArgs(QuickAccessToolbarChangeType.Location);
            this.ToolbarsManager.FireEvent(ToolbarEventIds.QuickAccessToolbarModified, e);
        }
        #endregion //OnClick

        #region Text

        protected internal override string Text
        {
            get
            {
                // The text names where the bar will go, which is the opposite of where it is now.
                if (this.ToolbarsManager.Ribbon.QuickAccessToolbar.Location == QuickAccessToolbarLocation.AboveRibbon)
                {
                    // Customize menus get the customize wording; other menus get the plain
                    // wording.
                    if (this.MenuAgent is QatCustomizeMenuAgent || this.MenuAgent is QatQuickCustomizeMenuAgent)
                        return this.ToolbarsManager.CustomizeQatBelowRibbonLiteral;

                    return this.ToolbarsManager.QatBelowRibbonLiteral;
                }
                else
                {
                    if (this.MenuAgent is QatCustomizeMenuAgent || this.MenuAgent is QatQuickCustomizeMenuAgent)
                        return this.ToolbarsManager.CustomizeQatAboveRibbonLiteral;

                    return this.ToolbarsManager.QatAboveRibbonLiteral;
                }
            }
        }
        #endregion //Text
		#endregion //Base Overrides

		#region Implementation of IUIRole

		/// <summary>
		/// Gets an object that provides the default app styling role for this instance.###EXPERIMENTAL###
		/// </summary>
		public override UIRole UIRole
		{
			get
			{
				UltraToolbarsManager tbm = this.ToolbarsManager;
				if (null == tbm)
					return null;

				return StyleUtils.GetRole(tbm, StyleUtils.Role.MenuItemQatPosition);
			}
		}

		#endregion // Implementation of IUIRole

	}
    /// <summary>
    /// Adds a tool to the quick access toolbar, or removes it if it is already there.
    /// </summary>
    internal partial class QuickAccessToolbarAddRemoveMenuItem : RibbonMenuItemBase
    {
        #region Member variable

        /// <summary>
        /// May be null; the item is then disabled and does nothing when clicked.
        /// </summary>
        private ToolBase tool;

        #endregion //Member variable

        #region Constructors

        internal QuickAccessToolbarAddRemoveMenuItem(MenuAgentBase menuAgent, bool isFirstInGroup, ToolBase tool)
            : base(menuAgent, isFirstInGroup)
        {
            this.tool = tool;
        }
        #endregion //Constructors

        #region Properties

        #region Enabled

        protected internal override bool Enabled
        {
            get
            {
                // Removal is always allowed for a tool already on the bar. Adding needs the tool
                // to permit it, not be special, and its key not already be present.
                if (base.Enabled == false || this.tool == null)
                    return false;

                if (this.tool.IsOnQat)
                    return true;

                return tool.CanAddToQuickAccessToolbar && 
						false == tool.IsSpecialTool &&
                        false == this.ToolbarsManager.Ribbon.QuickAccessToolbar.Tools.Exists(this.tool.Key);
            }
        }
        #endregion //Enabled

        #endregion // Properties

        #region Base Overrides

        protected override UIElement GetMenuUIElement(UIElement parentElement, UIElement previousElement)
        {
            QuickAccessToolbarAddRemoveUIElement element = previousElement as QuickAccessToolbarAddRemoveUIElement;

			if (element == null)
				element = new QuickAccessToolbarAddRemoveUIElement(parentElement, this);

            element.InitializeElement(this, parentElement);

            return element;
        }

        /// <summary>
        /// Returns the type of the UIElement associated with the current tool.
        /// </summary>
        /// <returns>System.Type</returns>
        protected internal override System.Type GetMenuUIElementType()
        {
            return typeof(QuickAccessToolbarAddRemoveUIElement);
        }

        #region OnClick

        /// <summary>
        /// Called when the menu item is clicked.
        /// </summary>
        protected internal override void OnClick()
        {
            // Menus close before the bar's tools change, so no open popup refers to a tool that is
            // being removed.
            this.ToolbarsManager.CloseAllOpenToolbarSubmenus();
            this.MenuAgent.CloseDropDown(false);

            // this can happen after the customize item was clicked
			if (this.tool != null)
            {
				UltraToolbarsManager tbm = this.ToolbarsManager;

				if (null != tbm)
				{
					// Call this first to ensure that if we were displaying the
					// cached uncustomized tools order and anyone touches the 
					// qat tools we get an exception.
					tbm.Ribbon.QuickAccessToolbar.Tools.VerifyUncustomizedToolsCached(false);

					QuickAccessToolbarChangeType changeType;

					// Delete is called on the tool itself; adding goes through the bar's tools
					// collection.
					if (this.tool.IsOnQat)
					{
						this.tool.Delete();

						changeType = QuickAccessToolbarChangeType.ToolRemoved;
					}
					else
					{
						QuickAccessToolbarToolsCollection qatTools = tbm.Ribbon.QuickAccessToolbar.Tools;

						// add a new instanc of the tool to this toolbar
						qatTools.Add(this.tool);
						changeType = QuickAccessToolbarChangeType.ToolAdded;
					}

					// Only one event is raised per click; it carries the change type and the tool.
					QuickAccessToolbarModifiedEventArgs e = new QuickAccessToolbarModifiedEventArgs(changeType, this.tool);
					tbm.FireEvent(ToolbarEventIds.QuickAccessToolbarModified, e);
				}
            }

        }

        #endregion //OnClick		

        #region Text

        protected internal override string Text
        {
            get
            {
                // A null tool gets the add wording.
                if (this.tool == null || false == this.tool.IsOnQat)
                {
					// Added support for big tools on the QAT.
                    if (tool is PopupGalleryTool)
                        return this.ToolbarsManager.AddGalleryToQatLiteral;

                    return this.ToolbarsManager.AddToQatLiteral;
                }

                return this.ToolbarsManager.RemoveFromQatLiteral;
            }
        }
        #endregion //Text

        #endregion //Base Overrides

		#region Implementation of IUIRole

		/// <summary>
		/// Gets an object that provides the default app styling role for this instance.###EXPERIMENTAL###
		/// </summary>
		public override UIRole UIRole
		{
			get
			{
				UltraToolbarsManager tbm = this.ToolbarsManager;
				if (null == tbm)
					return null;

				return StyleUtils.GetRole(tbm, StyleUtils.Role.MenuItemQatAddRemove);
			}
		}

		#endregion // Implementation of IUIRole
	}
    /// <summary>
    /// Toggles whether the ribbon is minimized; drawn checked while it is minimized.
    /// </summary>
    internal partial class MinimizeRibbonMenuItem : RibbonMenuItemBase
    {
        #region Constructors

        internal MinimizeRibbonMenuItem(MenuAgentBase menuAgent, bool isFirstInGroup)
            : base(menuAgent, isFirstInGroup)
        {
        }
        #endregion //Constructors

        #region Base Overrides

        #region CheckAsVisible

        /// <summary>
        /// Determines if the tool should be drawn checked.
        /// </summary>
        protected internal override bool IsCheckedAsVisible
        {
            get
            {
                return this.ToolbarsManager.Ribbon.IsMinimized;
            }
        }
        #endregion //CheckAsVisible

        #region GetMenuUIElement
        protected override UIElement GetMenuUIElement(UIElement parentElement, UIElement previousElement)
        {
            MinimizeRibbonUIElement element = previousElement as MinimizeRibbonUIElement;

			if (element == null)
				element = new MinimizeRibbonUIElement(parentElement, this);

            element.InitializeElement(this, parentElement);

            return element;
        }

        /// <summary>
        /// Returns the type of the UIElement associated with the current tool.
        /// </summary>
        /// <returns>System.Type</returns>
        protected internal override System.Type GetMenuUIElementType()
        {
            return typeof(MinimizeRibbonUIElement);
        }
        #endregion //GetMenuUIElement

        #region OnClick

        /// <summary>
        /// Called when the menu item is clicked.
        /// </summary>
        protected internal override void OnClick()
        {
            // Menus close and focus is cleared before the ribbon changes size.
            this.ToolbarsManager.CloseAllOpenToolbarSubmenus();
            this.MenuAgent.CloseDropDown(false);
            this.ToolbarsManager.Ribbon.ClearItemWithFocus();

            this.ToolbarsManager.Ribbon.IsMinimized = !this.ToolbarsManager.Ribbon.IsMinimized;
        }
        #endregion //OnClick		

        #region Text

        protected internal override string Text
        {
            get
            {
                return this.ToolbarsManager.MinimizeRibbonLiteral;
            }
        }
        #endregion //Text

        #endregion //Base Overrides

		#region Implementation of IUIRole

		/// <summary>
		/// Gets an object that provides the default app styling role for this instance.###EXPERIMENTAL###
		/// </summary>
		public override UIRole UIRole
		{
			get
			{
				UltraToolbarsManager tbm = this.ToolbarsManager;
				if (null == tbm)
					return null;

				return StyleUtils.GetRole(tbm, StyleUtils.Role.MenuItemMinimizeRibbon);
			}
		}

		#endregion // Implementation of IUIRole

	}
	#region MinimizeRibbonUIElement (class)

	/// <summary>
	/// UIElement that represents the Minimize Ribbon item on the menu
	/// </summary>
	public partial class MinimizeRibbonUIElement : PopupMenuItemUIElement
	{
		internal MinimizeRibbonUIElement(UIElement parent, MenuItemBase menuItem)
			: base(parent, menuItem)
		{
		}
    }

	#endregion //MinimizeRibbonUIElement (class)	

	#region QuickAccessToolbarAddRemoveUIElement (class)

	/// <summary>
	/// UIElement that represents the Add/Remove items on the menu
	/// </summary>
	public partial class QuickAccessToolbarAddRemoveUIElement : PopupMenuItemUIElement
	{
        #region Constructors

		internal QuickAccessToolbarAddRemoveUIElement(UIElement parent, MenuItemBase menuItem)
			: base(parent, menuItem)
		{
		}
        #endregion //Constructors
    }

	#endregion //QuickAccessToolbarAddRemoveUIElement (class)

	#region QuickAccessToolbarPositionUIElement (class)

	/// <summary>
	/// UIElement that represents the Position items on the menu
	/// </summary>
	public partial class QuickAccessToolbarPositionUIElement : PopupMenuItemUIElement
	{
        #region Constructors

		internal QuickAccessToolbarPositionUIElement(UIElement parent, MenuItemBase menuItem)
			: base(parent, menuItem)
		{
		}
        #endregion //Constructors
    }

	#endregion //QuickAccessToolbarPositionUIElement (class)

}
