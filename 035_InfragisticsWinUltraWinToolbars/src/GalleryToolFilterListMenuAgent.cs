/*
 * Acts as the menu agent behind a popup gallery's group-filter list. It creates and sizes the
 * popup control, shows a check column without images, and refuses to drop down when no menu item
 * is visible. Closing the popup clears the gallery's FilterListDropedDown flag before the base
 * handling, and Space activates the current item.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win.AppStyling;

namespace Infragistics.Win.UltraWinToolbars
{
    internal sealed partial class GalleryToolFilterListMenuAgent : MenuItemMenuAgentBase
    {
        public GalleryToolFilterListMenuAgent(PopupGalleryTool galleryTool, UltraToolbarsManager toolbarsManager)
            : base(toolbarsManager)
        {
            this.galleryTool = galleryTool;
        }

        protected internal override bool CanResize { get { return false; } }

        protected internal override ImageList GetImageList(object context)
        {
            return this.ToolbarsManager.ImageListMenuResolved;
        }

        /// <summary>
        /// The control is sized from CalculateRequiredDropDownSize before it is returned.
        /// </summary>
        protected internal override PopupControlBase GetPopupControl()
        {
            GalleryToolFilterListMenuControl popupControl = new GalleryToolFilterListMenuControl(this);
            popupControl.Size = this.CalculateRequiredDropDownSize();
            return popupControl;
        }

        protected internal override bool HideNonRecentlyUsedItems { get { return false; } }

        /// <summary>
        /// Office2000 always animates; other styles animate unless MenuAnimationStyle is None.
        /// </summary>
        protected internal override bool IsMenuAnimationActive
        {
            get
            {
                if (this.ToolbarsManager.StyleResolved == ToolbarStyle.Office2000)
                    return true;

                return this.ToolbarsManager.MenuAnimationStyle != MenuAnimationStyle.None;
            }
        }

		protected internal override bool OkToDropDown
        {
            get
            {
                return this.VisibleMenuItemCount != 0;
            }
        }

		/// <summary>
		/// The gallery's flag is cleared before the base handler runs.
		/// </summary>
		protected internal override void OnPopupClosed(object sender, EventArgs e)
        {
            this.GalleryTool.FilterListDropedDown = false;
            base.OnPopupClosed(sender, e);
        }

        /// <summary>
        /// Space clicks the active menu item and counts as handled. All other keys, and Space with
        /// no active item, go to the base handler.
        /// </summary>
        protected internal override bool ProcessNavigationKey(Keys keyCode)
        {
            if (keyCode == Keys.Space && this.ActiveMenuItem != null)
            {
                this.ActiveMenuItem.OnClick();
                return true;
            }

            return base.ProcessNavigationKey(keyCode);
        }

		/// <summary>
		/// The context is ignored; the appearance is resolved through the toolbars manager's popup
		/// appearance with this agent's UI role.
		/// </summary>
		protected internal override void ResolveMenuAppearance(ref AppearanceData appearance, ref AppearancePropFlags requestedProps, object context)
        {
            this.ToolbarsManager.ResolvePopupAppearance(null, this.UIRole, ref appearance, ref requestedProps);
        }

        /// <summary>
        /// The check column is shown and images are hidden, whatever the context.
        /// </summary>
        protected internal override bool ShouldShowAddRemoveCheckColumn(object context)
        {
            return true;
        }

        protected internal override bool ShouldShowImages(object context)
        {
            return false;
        }

        protected override bool ShowSupplementalDropShadows
        {
            get
            {
                return false;
            }
        }

        internal override UIRole UIRole
        {
            get
            {
                UltraToolbarsManager manager = this.ToolbarsManager;
                if (manager != null)
                    return StyleUtils.GetRole(manager, StyleUtils.Role.PopupGalleryFilterListMenu);

                return null;
            }
        }

        internal PopupGalleryTool GalleryTool { get { return this.galleryTool; } }

        #region Private Members

        private PopupGalleryTool galleryTool;

        #endregion // Private Members
    }
}
