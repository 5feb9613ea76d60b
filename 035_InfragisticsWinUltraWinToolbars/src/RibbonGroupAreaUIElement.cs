using System.Drawing;
using Infragistics.Shared;


namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>
    /// A UIElement that displays groups in a RibbonTab.
    /// </summary>
    public partial class RibbonGroupAreaUIElement : UIElement
    {
        /// <summary>
        /// Tab being null is allowed; no layout or border adjustment is then made.
        /// </summary>
        private RibbonTab tab;
        private RibbonTabPageLayoutItem layout;

        internal RibbonGroupAreaUIElement(UIElement parent, RibbonTab tab)
            : base(parent)
        {
            // Shares Initialize with the reuse path so newly built and reused elements end up in
            // the same state.
            this.Initialize(tab);
        }

		#region RibbonTab

		/// <summary>
		/// Gets the <see cref="RibbonTab"/> for this element.
		/// </summary>
		internal RibbonTab Tab
		{
			get { return this.tab; }
		}

		#endregion // RibbonTab

        #region Initialize methods

        internal void Initialize(RibbonTab tab)
        {
            this.Initialize(tab, null);
        }

        /// <summary>
        /// A null layout means the tab's own layout is used when positioning.
        /// </summary>
        internal void Initialize(RibbonTab tab, RibbonTabPageLayoutItem layout)
        {
            this.tab = tab;
            this.layout = layout;
        }

        #endregion

        #region DrawBackColor method

        /// <summary>
        /// Draws the background of the element
        /// </summary>
        /// <param name="drawParams">Drawing information</param>
        /// <remarks>
        /// <para>Draws the background of the element between the BorderSides.Left and RightBorderArea.</para>
        /// </remarks>
        /// <seealso cref="UIElementBorderStyle"/>
        protected override void DrawBackColor(ref UIElementDrawParams drawParams)
        {
            // Overridden to do nothing.
        }

        #endregion

        #region PositionChildElements method

        /// <summary>
        /// Positions the child elements of this <see cref="RibbonGroupAreaUIElement"/>
        /// </summary>
        protected override void PositionChildElements()
        {
			// The existing children are detached and given to the layout, which can reuse them.
			System.Collections.ArrayList childElements = childElementsCollection;
			childElementsCollection = null;

            RibbonTabPageLayoutItem layout = this.layout;

            // An explicitly passed layout takes priority over the tab's layout.
            if (layout == null)
                if (this.tab != null)
                    layout = this.tab.Layout;

            if (layout != null)
                layout.LayoutContainer(RectInsideBorders, this, childElements);
        }

        #endregion

        #region RectInsideBorders

        /// <summary>
        /// Area inside borders.
        /// </summary>
        public override Rectangle RectInsideBorders
        {
            get
            {
                Rectangle rect = this.Rect;

                Ribbon ribbon = this.tab != null ? this.tab.Ribbon : null;

                // Don't adjust when we are in groupmenu mode since this area 
                // will display the popup contents.
                if ( ribbon != null &&
                     (this.layout == null || this.layout.GroupMenuAgent == null) )
                {
                    // Only left and right borders are removed; top and bottom stay inside the
                    // rectangle.
                    UIElementBorderWidths borders = this.Tab.Ribbon.CalculateBorderWidths(ribbon.Metrics.TabPageBorderStyle);

                    rect.X += borders.Left;
                    rect.Width -= borders.Left + borders.Right;
                }

                return rect;
            }
        }

        #endregion
    }
}
