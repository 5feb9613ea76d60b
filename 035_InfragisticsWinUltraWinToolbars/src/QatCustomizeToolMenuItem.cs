using System;


using Infragistics.Shared;
using System.Windows.Forms;
using Infragistics.Win.AppStyling;
using System.Drawing;
using Infragistics.Win;


namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// Menu item that shows a tool as a checkable entry; clicking adds it to or removes it from the
    /// quick access toolbar.
    /// </summary>
    internal partial class QatCustomizeToolMenuItem : SpecialToolMenuItem
    {
        internal QatCustomizeToolMenuItem(ToolBase tool)
            : base(tool)
        {
        }

        #region Base Overrides

        #region CanDisplayToolTip
        
        protected internal override bool CanDisplayToolTip
        {
            get
            {
                return true;
            }
        }
        #endregion //CanDisplayToolTip

        #region CanSetToolWidth

        /// <summary>
        /// Indicates whether this tool type can have its width set.
        /// </summary>
        internal override bool CanSetToolWidth
        {
            get
            {
                return false;
            }
        }
        #endregion //CanSetToolWidth
        
        #region DisplayToolTip
        
        protected internal override void DisplayToolTip()
        {
            // Tooltip text names the action a click will do: remove when checked, add otherwise.
            string toolTipText = this.IsCheckedAsVisible ? this.ToolbarsManager.RemoveFromQatLiteral : this.ToolbarsManager.AddToQatLiteral;

            // The tooltip is shown only when immediate tooltip display is on.
            if (this.ToolbarsManager.ImmediateToolTipDisplayMode)
                this.ToolbarsManager.DisplayToolTip(toolTipText);
        }

        #endregion //DisplayToolTip

        #region OnClick

        /// <summary>
        /// Called when the menu item is clicked.
        /// </summary>
        protected internal override void OnClick()
        {
            UltraToolbarsManager tbm = this.ToolbarsManager;

            if (tbm != null)
            {
                // Call this first to ensure that if we were displaying the
                // cached uncustomized tools order and anyone touches the 
                // qat tools we get an exception. When we go to support hiding 
                // we will probably need to expose a way for you to update these
                // items while displaying the cached ones if you want to programmatically
                // update this.
                //
                tbm.Ribbon.QuickAccessToolbar.Tools.VerifyUncustomizedToolsCached(false);

                QuickAccessToolbarChangeType changeType;

                QuickAccessToolbar qat = this.ToolbarsManager.Ribbon.QuickAccessToolbar;

                // The position is taken before menus are closed so that the remove-or-add decision
                // uses the bar as it was at the time of the click.
                int index = qat.Tools.IndexOf(this.Tool.Key);

                // Since we are going to change this tool, we should - regardless of whether
                // we are removing the tool - close any open sub menus.
                //
                qat.CloseOpenSubmenuTools(null);

                // Note: this must be called after calling CloseOpenSubmenuTools
                tbm.Ribbon.ClearItemWithFocus();


                // A key already on the bar is removed at its index; otherwise it is added by key,
                // so clicking again always undoes the last click.
                if (index >= 0)
                {
                    qat.Tools.RemoveAt(index);
                    changeType = QuickAccessToolbarChangeType.ToolRemoved;
                }
                else
                {
                    qat.Tools.AddTool(this.Tool.Key);
                    changeType = QuickAccessToolbarChangeType.ToolAdded;
                }
                
				QuickAccessToolbarModifiedEventArgs e = new QuickAccessToolbarModifiedEventArgs(changeType, this.Tool);
				tbm.FireEvent(ToolbarEventIds.QuickAccessToolbarModified, e);
            }
        }
        #endregion //OnClick		

        #region CheckAsVisible

        /// <summary>
        /// Determines if the tool should be drawn checked.
        /// </summary>
        protected internal override bool IsCheckedAsVisible
        {
            get
            {
                // Checked exactly when the tool's key is on the quick access toolbar; this is also
                // what picks the tooltip text.
                return(this.ToolbarsManager.Ribbon.QuickAccessToolbar.Tools.Exists(this.Tool.Key));
            }
        }
        #endregion //CheckAsVisible

        #region ShortcutText

        protected internal override string ShortcutText
        {
            get
            {
                return string.Empty;
            }
        }

        #endregion //ShortcutText
        #endregion Base Overrides

		#region Implementation of IUIRole

		/// <summary>
		/// Gets an object that provides the default app styling role for this instance.###EXPERIMENTAL###
		/// </summary>
		public override UIRole UIRole
		{
			get
			{
				UltraToolbarsManager tbm = this.ToolbarsManager;
				return null != tbm ? StyleUtils.GetRole(tbm, StyleUtils.Role.MenuItemQatCustomizeTool) : null;
			}
		}

		#endregion // Implementation of IUIRole
	}
    
	/// <summary>
    /// This is an internal class. It just represents the first header, 'Quick Access Toolbar' item in the qat customize menu.
    /// </summary>
    internal partial class QatCustomizeHeaderMenuItem : MenuItemBase
    {
        /// <summary>
        /// Non-interactive header label; it cannot be activated and never opens a drop-down.
        /// </summary>
        internal QatCustomizeHeaderMenuItem(MenuAgentBase menuAgent)
        {
        }

        #region Base Overrides
        #region CanActivate
        protected internal override bool CanActivate
        {
            get
            {
                return false;
            }
        }

        #endregion //Can Activate

        #region DropDown
        protected internal override void DropDown(Control owningControl, Point point, Rectangle exclusionRect, DropDownPosition dropDownPosition, bool delay, bool closeIfAlreadyOpen, bool alignRight, bool autocloseDropdown)
        {

        }
        #endregion //DropDown

        #region GetMenuUIElement
        protected override UIElement GetMenuUIElement(UIElement parentElement, UIElement previousElement)
        {
            QatCustomizeHeaderUIElement element = previousElement as QatCustomizeHeaderUIElement;

            if (element == null)
                element = new QatCustomizeHeaderUIElement(parentElement, this);

            element.InitializeElement(this, parentElement);

            return element;
        }

        /// <summary>
        /// Returns the type of the UIElement associated with the current tool.
        /// </summary>
        /// <returns>System.Type</returns>
        protected internal override System.Type GetMenuUIElementType()
        {
            return typeof(QatCustomizeHeaderUIElement);
        }
        #endregion //GetMenuUIElement

        #region GetTextSize

        protected internal override Size GetTextSize()
        {
            AppearanceData appData = new AppearanceData();
            // Asks for the properties that affect measuring so that text size matches the header's
            // drawn appearance.
            AppearancePropFlags flags = AppearanceProvider.EmbeddableProps | AppearancePropFlags.TextVAlign | AppearancePropFlags.TextHAlign | AppearancePropFlags.ImageAlpha;
            this.ResolveAppearance(ref appData, ref flags, DrawAsActive);            

            return this.GetTextSize(ref appData);
        }
        #endregion //GetTextSize

        #region GetTextSize(with AppearanceData)

        protected internal override Size GetTextSize(ref AppearanceData appearance)
        {
            return this.MeasureString(ref appearance, null, this.Text);
        }
        #endregion //GetTextSize(with AppearanceData)
        #region IsLabelHeader
        internal override bool IsLabelHeader
        {
            get
            {
                return true;
            }
        }
        #endregion //IsLabelHeader

        #region IsSameMenuItem
        internal override bool IsSameMenuItem(MenuItemBase menuItem)
        {
            // Any two header items count as the same, so menu refresh treats them as one item.
            return null != menuItem && menuItem.GetType() == this.GetType();
        }
        #endregion //IsSameMenuItem

        #region ResolveAppearance
        protected internal override void ResolveAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps, bool drawAsActive)
        {
            // Passes this.DrawAsActive rather than the drawAsActive argument, so the caller's
            // active flag is ignored.
            this.ToolbarsManager.ResolvePopupItemAppearance(null, this.UIRole, ref appearance, ref requestedProps, this.DrawAsActive, this);
        }
        #endregion //ResolveAppearance
        #region Text

        protected internal override string Text
        {
            get
            {
                return this.ToolbarsManager.QatCustomizeHeader;
            }
        }
        #endregion //Text
		#endregion Base Overrides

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

				return StyleUtils.GetRole(tbm, StyleUtils.Role.MenuItemQatCustomizeHeader);
			}
		}

		#endregion // Implementation of IUIRole
	}

	#region QatCustomizeHeaderUIElement (class)

	/// <summary>
	/// UIElement that represents the Available Tools header on the QAT customize menu
	/// </summary>
	public partial class QatCustomizeHeaderUIElement : PopupMenuItemUIElement
	{
        #region Constructors

		internal QatCustomizeHeaderUIElement(UIElement parent, MenuItemBase menuItem)
			: base(parent, menuItem)
		{
		}
        #endregion //Constructors
    }

	#endregion //QatCustomizeHeaderUIElement (class)
}
